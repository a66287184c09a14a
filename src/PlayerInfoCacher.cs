/*
 * Keeps one lazily created, process-wide cache of user models keyed by user id. PushUser fills it,
 * GetUserModel reads it, and Clear empties it.
 */
using UnityEngine;
using System.Collections.Generic;

public class PlayerInfoCacher
{
	private static PlayerInfoCacher m_Instance;
	private Dictionary<int, UserModel> m_DickUserModel;

	private PlayerInfoCacher ()
	{
		m_DickUserModel = new Dictionary<int, UserModel> ();
	}

	public static PlayerInfoCacher GetInstance ()
	{
		if (m_Instance == null) {
			m_Instance = new PlayerInfoCacher ();
		}

		return m_Instance;
	}

	/**
	 * Lay thong tin user theo id
	 */
	public UserModel GetUserModel(int userId){
		if (m_DickUserModel.ContainsKey (userId)) {
			return m_DickUserModel[userId];
		}

		// An unknown id gives null rather than throwing, so callers must check the result.
		return null;
	}

	/**
	 * Luu tru 1 userModel
	 */ 
	public void PushUser(int userId, UserModel userModel){
		//khong luu tru voi model rong
		if (userModel == null) {
			// A null model is ignored, so any existing entry for that id is kept.
			return;
		}

		if (m_DickUserModel.ContainsKey (userId)) {
			m_DickUserModel[userId] = userModel;
		}

		else {
			m_DickUserModel.Add (userId, userModel);
		}
	}

	public void Clear(){
		m_DickUserModel.Clear ();
	}
}
