/*
 * One quest entry. Progress is pointCurr out of pointMax, and pointMax starts at 1, not 0.
 */
using System.Collections.Generic;

public class QuestModel
{

	public int idItem;

	public int tabId;

	public string content;

	public string title;

	public int received;

	public int pointCurr;

	public List<long> listReward = new List<long>();

	public int pointMax = 1;
}
