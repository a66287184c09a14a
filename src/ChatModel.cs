/*
 * Plain record of one chat message, with sender details, time, type, and lists of names and avatar
 * ids.
 */
using System.Collections.Generic;

public class ChatModel
{
	public int index;
	public int clanIcon;
	public string screenName;
	
	public string message;
	public long reqTime;
	public int type;
	
	public int userId;
	public int avatarId;

	public int msgId;
	
	//chat moi`
	public List<string> lstName = new List<string>();
	public List<int> lstAvaId = new List<int>();
	public int result;

}
