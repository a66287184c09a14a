/*
 * Plain holder for a clan team's battle heroes; the list starts empty.
 */
using System.Collections.Generic;
using UnityEngine;

public class ClanTeam
{
	public List<ClanHeroBattle> lstHero = new List<ClanHeroBattle>();
}
