/*
 * Holds, for the whole process, chat lists for four channels (world, support, clan, linked
 * server), each with a refresh timer and a last request time. Instance creates the object on first
 * access, and Reset drops it so the next access starts with empty lists.
 */
using System.Collections.Generic;
using melrano;

public class MiniModel
{

	private static MiniModel instance;

	public List<ChatModel> lstChatWorld = new List<ChatModel>();

	public List<ChatModel> lstChatSupport = new List<ChatModel>();

	public List<ChatModel> lstChatClan = new List<ChatModel>();

	public List<ChatModel> lstChatLinkServer = new List<ChatModel>();

	public TimeStruct refreshChatWorld = (TimeStruct)0L;

	public TimeStruct refreshChatSupport = (TimeStruct)0L;

	public TimeStruct refreshChatLinkServer = (TimeStruct)0L;

	public TimeStruct refreshChatClan = (TimeStruct)0L;

	public long chatWorldLastReqTime;

	public long chatClanLastReqTime;

	public long chatLinkServerLastReqTime;

	public long chatSupportLastReqTime;

	public bool updateReviewChat;

	public static MiniModel Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new MiniModel();
			}
			return instance;
		}
	}

	public static void Reset()
	{
		MiniModel.instance = null;
	}

	/// <summary>
	/// Sets avatarId to newAvatarId on every message in lstChat from userId whose avatar differs.
	/// Messages from other users stay as they are. Call it once per channel list to update all of
	/// them.
	/// </summary>
	public void CheckAvatarId(List<ChatModel> lstChat, int userId, int newAvatarId)
	{
		for (int i = 0; i < lstChat.Count; i++)
		{
			if (lstChat[i].userId == userId && lstChat[i].avatarId != newAvatarId)
			{
				lstChat[i].avatarId = newAvatarId;
			}
		}
	}
}
