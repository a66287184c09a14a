/*
 * Holds tower defence and attack state: last defence time, towers, reward, free counts, fees and
 * three-slot arrays.
 */
using System;
using System.Collections.Generic;
using melrano;

public class MiniThuThanh : MiniGame
{

	public DateTime lastTimeDef = DateTime.Now;

	public Tower conquestList;

	public CommonVector phanthuong;

	public List<Tower> protectList = new List<Tower>();

	/// <summary>
	/// These counts and fees start at -1, and each three-slot array starts as three zeros.
	/// </summary>
	public int countDefFree = -1;

	public int countAtkFree = -1;

	public int feeDef = -1;

	public int feeAtk = -1;

	public int[] timeDef = new int[3];

	public int[] silverDef = new int[3];

	public int[] finishGoldDef = new int[3];
    public MiniThuThanh()
    {
    }
}
