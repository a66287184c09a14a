/*
 * Plain data holder pairing a HeroModel with a name and a user id.
 */
using UnityEngine;

public class ClanHeroBattle
{
	public string name;
	public int userID;
	public HeroModel mHero;
}
