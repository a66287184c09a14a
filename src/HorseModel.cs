/*
 * Horse data classes built on Creator. HorseModel holds a horse's level, stats and skill lists.
 * HorseFoodModel and HorseEquipModel are material entries told apart by typeMaterial 1 and 2, and
 * HorseConfig lists the requirements for one level.
 */
using System.Collections.Generic;


public class HorseModel : Creator
{
	public int idHero;
	public int star;
    public int level;
    public int exp;
    public int atk;
    public int crit;
    public int block;
    public int flee;
    public int accurate;
    public long gold;
    public int numberSoul;
    public string skill_des;
	public string desc_horse_soul;
	
	public List<int> lstPointSkill = new List<int> ();
	public List<int> lstFood = new List<int>();
	public HorseModel ()
	{
	}

    /// <summary>
    /// Copy constructor that copies scalar fields only. It leaves idHero and gold at zero,
    /// creatorType and typeMaterial at their reset values, and gives the copy its own empty
    /// lstPointSkill and lstFood.
    /// </summary>
    public HorseModel(HorseModel model)
    {
        this.id = model.id;
        this.resKey = model.resKey;
        this.name = model.name;
        this.desc = model.desc;
        this.level = model.level;
        this.exp = model.exp;
        this.star = model.star;
        this.atk = model.atk;
        this.crit = model.crit;
        this.block = model.block;
        this.flee = model.flee;
        this.accurate = model.accurate;
        this.numberSoul = model.numberSoul;
        this.skill_des = model.skill_des;
        this.desc_horse_soul = model.desc_horse_soul;
    }
}

public class HorseFoodModel : Creator
{
	public int exp;
	public int type;
	public int gold;
	public int number;
	
	public HorseFoodModel ()
	{
		creatorType = Creator.MATERIAL;
		typeMaterial = 1;
	}
}

public class HorseEquipModel : Creator
{
	public int gold;
	public int number;
	public HorseEquipModel ()
	{
		creatorType = Creator.MATERIAL;
		typeMaterial = 2;
	}
}



public class HorseConfig
{
	public int levelDotPha;
	public int levelHorseRequire;
	public int soulHorseRequire;
	
	public List<int> lstEquipRequire  = new List<int>();
	public HorseConfig ()
	{
	}
}
