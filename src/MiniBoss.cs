/*
 * Holds the boss mini game's state: status code, countdown, fee, last-hit data, damage, HP share,
 * rank list and reward, with the base cache window of 10.
 */
using System;
using melrano;

public class MiniBoss : MiniGame
{

	/// <summary>
	/// status takes one of these three codes.
	/// </summary>
	public static int STATUS_NONE = 0;

	public static int STATUS_REWARD = 1;

	public static int STATUS_PLAYING = 2;

	public bool showPoint = true;

	public int status;

	public float countDownHs;

	public DateTime timeNowHs;

	public int feeRevice;

	public string timeGame;

	public string userLastHit;

	public int bossId;

	public long atkDame;

	public float percentHp;

	public bool lastHit;

	public CommonVector listRank;

	public CommonVector reward;
    public MiniBoss()
    {
    }
}
