/*
 * Plain data holder pairing a VIP level with a koin amount.
 */
using UnityEngine;

public class VipModel
{
    public int level;
    public long koin;
}
