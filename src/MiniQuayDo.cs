/*
 * Holds three arrays of times, timestamps and gold amounts.
 */
using System;

public class MiniQuayDo : MiniGame
{

	public float[] time;

	public DateTime[] timeNow;

	public long[] gold;
    public MiniQuayDo()
    {
    }
}
