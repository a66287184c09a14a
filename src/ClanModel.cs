/*
 * Holds a clan's information. The constructor that takes a ClanInfor converts it into fields, and
 * two lookups read the member list it fills.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using melrano;

public class ClanModel : AModel{
	
	public int clanId;
	
	public string owner;
	
	public int numberMember;
	
	public int maxMember;
	
	public int trophy;
	
	public string clanname;
	
	public int rule;

	public bool isReqTrophyToJoin;
	
	public bool isNeedPermissionToJoin;
	
	public int trophyToJoin;

	public List<MemberModel> member = new List<MemberModel>();

	//new
	public int clanLevel;

	public string clanPoint;
	
	public string rankClan;
	
	public float clanPercent;
	
	public string clanNotify;
	
	public List<string> clanActivity = new List<string>();

	/// <summary>
	/// A clan built without data starts at level 1.
	/// </summary>
	public ClanModel ()
	{
		clanLevel = 1;
	}

	public ClanModel (ClanInfor iClanInfor)
	{
		clanId = iClanInfor.id;
		maxMember = iClanInfor.maxMember;
		trophy = iClanInfor.trophy;
		rule = iClanInfor.joinRule;
		owner = iClanInfor.owner;
		numberMember = iClanInfor.numberMember;
		clanname = iClanInfor.name;
		
		clanNotify = iClanInfor.status;

		clanLevel = iClanInfor.level;

		// Rank and point are read only when info holds at least two entries; otherwise both stay
		// null.
		if (iClanInfor.info.Count >= 2) {
			rankClan = iClanInfor.info [0];
			
			clanPoint = iClanInfor.info [1];
		}
		
		// Bad kungfu text is logged and leaves clanPercent at 0.
		try {
			clanPercent = float.Parse (iClanInfor.kungfu);
		} catch (Exception e) {
			Debug.Log (e);
		}

		// Copied in reverse, so the last log entry comes first.
		for (int i = iClanInfor.activityLog.Count - 1; i >= 0; i--) {
			clanActivity.Add (iClanInfor.activityLog [i]);
		}

		// Any nonzero joinTrophy counts as a trophy requirement.
		if (iClanInfor.joinTrophy == 0) {
			isReqTrophyToJoin = false;
		} else {
			isReqTrophyToJoin = true;
		}
		
		trophyToJoin = iClanInfor.joinTrophy;
		
		// Only joinRule 1 means joining needs permission.
		if (iClanInfor.joinRule == 1) {
			isNeedPermissionToJoin = true;
		} else {
			isNeedPermissionToJoin = false;
		}


		// member stays empty when the data has no member list.
		if (iClanInfor.member != null) {
			parseMemberList (iClanInfor);
		}
	}

	public void parseMemberList (melrano.ClanInfor iClanInfor)
	{
		member.Clear ();
		foreach (ClanMember mem in iClanInfor.member) {
			member.Add (new MemberModel (mem));
		}
	}
	
	/// <summary>
	/// Gets the list clan member.
	/// </summary>
	/// <returns>The list clan member.</returns>
	/// <param name="listIgnore">List ignore.</param> 
	public List<MemberModel> getListClanMember (List<int> listIgnore = null)
	{
		
		// With an ignore list, returns the members whose id is not in it; without one, returns a
		// copy of the whole list. Either way the caller gets a new list.
		List<MemberModel> listMember = new List<MemberModel> ();
		if (listIgnore != null) {
			foreach (MemberModel mem in member) {
				if (!listIgnore.Contains (mem.id)) {
					listMember.Add (mem);
				}
			}
			return listMember;
		}
		
		listMember.AddRange (member);
		return listMember;
	}
	
	/// <summary>
	/// Gets the member by identifier.
	/// </summary>
	/// <returns>The member by identifier.</returns>
	/// <param name="idMember">Identifier member.</param>

	public MemberModel getMemberById (int idMember)
	{
		// Returns the first member with a matching id, or null.
		foreach (MemberModel mem in member) {
			if (mem.id == idMember) {
				return mem;
			}
		}
		return null;
	}
}
