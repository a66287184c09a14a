/*
 * Clan shop entry: a price and its type, the required clan level, a description and a reward.
 */
using UnityEngine;

public class ClanShopModel
{
	public int id;
	
	public int price_type;
	public int price;
	
	public int clan_level;
	
	public string desc;
	
	public RewardModel reward;
}
