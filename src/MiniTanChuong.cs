/*
 * Holds a seize id, a done flag and a list of HeroSeize entries, each giving a hero's index, id,
 * level, rank and name.
 */
using System.Collections.Generic;

public class HeroSeize
{

	public int index;

	public int heroId;

	public int level;

	public int rank;

	public string name;
}

public class MiniTanChuong : MiniGame
{

	public int seizeId;

	public bool seizeDone;

	public bool showSeize = true;

	public List<HeroSeize> lstSeize = new List<HeroSeize>();
    public MiniTanChuong()
    {
    }
}
