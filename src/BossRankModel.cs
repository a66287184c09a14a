/*
 * Plain record of one boss ranking row: rank, name and point total.
 */
using UnityEngine;

public class BossRankModel
{
	public int rank;
	public string name;
	public long point;
}
