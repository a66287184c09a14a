/*
 * Holds a hero's stats, equipment, skills, skins and horse, and builds them from a PbHero. parse
 * picks the user's stored hero or a copy of the database entry and overwrites the stats. It then
 * rebuilds each equipment list through the ItemModel, CoPhuModel, GemModel and KungFuModel parse
 * methods. The base stat getters combine the database entry with per-level growth, and isInBatquai
 * reads the first subTeam entry as a JSON list of hero ids. makeAllFateUpdate sets needUpdate on
 * linked heroes, which is the flag that parse clears.
 */
using melrano;
using SimpleJSON;
using System;
using System.Collections.Generic;

public class HeroSkill
{
    public string name;
    public string desc;
    public string file;
    public string data;
    public string skillImage;
}

public class HeroModel : Creator
{
    public static int ASSASIN = 1;
    public static int GLADIATOR = 2;

    public static int TANK = 3;
    public static int HUNTER = 4;

    public static int MAGE = 5;


    public static int TYPE_WOOD = 1;
    public static int TYPE_WATTER = 2;
    public static int TYPE_FIRE = 3;
    public static int TYPE_IRON = 0;
    public static int TYPE_EARTH = 4;

    public string m_UsernameOwner;
    public string m_ScreennameOwner;

    public int number;
    public int teamId;

    public int hp;
    public int hpMax;
    public int atk;
    public int def;

    public float percentHp;

    /// <summary>
    /// These are the per-level growth rates read by getBaseAtk, getBaseDef and getBaseHp. parse
    /// never sets them, so they come from the database copy or the stored hero.
    /// </summary>
    public float sAtk;
    public float sDef;
    public float sHp;

    public int anger;
    public int soul;
    public int crit;
    public int flee;
    public int accurate;
    public int block;

    public int classType;
    public bool isBattle;
   
    public int battle_point;
    public int star = 1;
    public int starOver;
    public int starPoint;


    public string pskilldesc;

    public int fate;
    public int item;
    public int itemBonus;
    public int kungfu;
    public int kungfuBonus;
    public int newfate;
    public string newfatedesc;

    public int[] heroFriend;

    public int level_hero;
    public int stone_level;
    public long exp_hero;
    public int slotNumber = -1;

    public List<int> lstStatusStone = new List<int>();

    public bool isUpdateStone;

    public bool isEnemy;
    
    public HeroSkill activeSkill;
    public HeroSkill normalAtk;
    public List<CoPhuModel> listCophu = new List<CoPhuModel>();
    public List<ItemModel> listItems = new List<ItemModel>();
    public List<GemModel> listGems = new List<GemModel>();
    public List<StoneModel> listStone = new List<StoneModel>();
    public List<KungFuModel> listKungfu = new List<KungFuModel>();
    public List<SkillMaHoaModel> lstAtkSkill = new List<SkillMaHoaModel>();
    public List<SkillMaHoaModel> lstDefSkill = new List<SkillMaHoaModel>();

    public HorseModel horse;
    public List<SkinModel> lstSkin = new List<SkinModel>();
    public int idSkin = -1;
    public HeroModel()
    {
        this.creatorType = Creator.HERO;
    }
    /// <summary>
    /// Removes skins with a matching id from lstSkin only; UserModel.User.dataSkin is not touched.
    /// </summary>
    public void removeSkin(int idSkin)
    {
        for (int i = 0; i < this.lstSkin.Count; i++)
        {
            if (this.lstSkin[i].id == idSkin)
            {
                this.lstSkin.RemoveAt(i);
            }
        }
    }

    public int getLucChien()
    {
        // Integer sum in which hp counts a tenth and atk a third, each truncated. For example, hp
        // 1005, atk 301 and 50 in each of the six other stats give 100 + 100 + 300 = 500.
        return this.hp / 10 + this.atk / 3 + this.def + this.anger + this.crit + this.block + this.accurate + this.flee;
    }
    public static HeroModel parse(PbHero pb, bool isMe = true)
    {
        // A stored hero with a resKey is updated in place, so existing references see the new
        // values. A new HeroModel for another player has resKey 0 and is always replaced by a
        // database copy.
        HeroModel hero = isMe ? UserModel.User.getHero(pb.heroId) : new HeroModel();
        
        if (hero.resKey <= 0)
        {
            // The template is shallow-copied and then given its own lists, which are cleared and
            // refilled below.
            hero = GGDataBase.DB.getHero(pb.heroId).ShallowCopy();
            hero.listItems = new List<ItemModel>();
            hero.listCophu = new List<CoPhuModel>();
            hero.listGems = new List<GemModel>();
            hero.listKungfu = new List<KungFuModel>();
            hero.lstAtkSkill = new List<SkillMaHoaModel>();
            hero.lstDefSkill = new List<SkillMaHoaModel>();
            hero.lstSkin = new List<SkinModel>();
        }
        hero.needUpdate = false;
        hero.hp = pb.hp;
        hero.atk = pb.attack;
        hero.def = pb.defense;
        hero.anger = pb.anger;
        hero.crit = pb.crit;
        hero.block = pb.block;
        hero.accurate = pb.accurate;
        hero.flee = pb.flee;
        hero.star = pb.star;
        hero.starOver = pb.overStar;
        hero.starPoint = pb.skillPoint;
		hero.level_hero = pb.level;
        hero.exp_hero = pb.exp;
        hero.stone_level = pb.stone_level;
        hero.percentHp = pb.percentHp;
        // With no horse in the message, hero.horse keeps its previous value; an id the database
        // lacks leaves it null.
        if (pb.horse != null)
        {
            hero.horse = GGDataBase.DB.getHorse(pb.horse.id);
            if (hero.horse != null)
            {
                hero.horse.level = pb.horse.level;
                hero.horse.exp = pb.horse.exp;
                hero.horse.star = pb.horse.star;
            }
        }

        // Clearing first matters when a stored hero is reused, because its lists still hold the
        // entries from the previous parse.
        hero.listItems.Clear();
        for (int i = 0; i < pb.aItem.Count; i++)
        {
            PbItem item = pb.aItem[i];
            ItemModel itemModel = ItemModel.parse(item, isMe);
            hero.listItems.Add(itemModel);
            if (isMe)
            {
                UserModel.User.addItem(itemModel);
            }
        }

        hero.listCophu.Clear();
        for (int i = 0; i < pb.aAmulet.Count; i++)
        {
            PbAmulet amulet = pb.aAmulet[i];
            // Amulets are looked up among the user's stored amulets but, unlike items, gems and
            // kungfu, are not added to UserModel.User here.
            CoPhuModel amuletModel = CoPhuModel.parse(amulet, isMe);
            hero.listCophu.Add(amuletModel);
        }

        hero.listGems.Clear();
        for (int i = 0; i < pb.aGem.Count; i++)
        {
            PbGem gem = pb.aGem[i];
            GemModel gemModel = GemModel.parse(gem, isMe);
            hero.listGems.Add(gemModel);
            if (isMe)
            {
                UserModel.User.addGem(gemModel);
            }
        }
       
        hero.listKungfu.Clear();
        for (int i = 0; i < pb.aKungfu.Count; i++)
        {
            PbKungfu kungfu = pb.aKungfu[i];
            KungFuModel kungfuModel = KungFuModel.parse(kungfu, isMe);
            hero.listKungfu.Add(kungfuModel);
            if (isMe)
            {
                UserModel.User.addKungfu(kungfuModel);
            }
        }
        hero.lstAtkSkill.Clear();
        hero.lstDefSkill.Clear();
        hero.lstSkin.Clear();
        // Skill ids are positional: attack skills use ids 1, 2, 3… and defense skills use 101,
        // 102…, in message order, with each entry giving that skill's level. For example, three
        // attack levels fill ids 1 to 3. ShallowCopy keeps the level write off the object the
        // database returned.
        int idAtk = 1;
        for (int i = 0; i < pb.aAtkSkill.Count; i++)
        {
            SkillMaHoaModel skillModel = GGDataBase.DB.getSkillMahoa(idAtk++).ShallowCopy();
            skillModel.level = pb.aAtkSkill[i];
            hero.lstAtkSkill.Add(skillModel);
        }
        idAtk = 101;
        for (int i = 0; i < pb.aDefSkill.Count; i++)
        {
            SkillMaHoaModel skillModel = GGDataBase.DB.getSkillMahoa(idAtk++).ShallowCopy();
            skillModel.level = pb.aDefSkill[i];
            hero.lstDefSkill.Add(skillModel);
        }

        // Skins are matched on hero.id from the user's dataSkin, whatever isMe is.
        foreach (KeyValuePair<int, SkinModel> item in UserModel.User.dataSkin)
        {
            SkinModel model = item.Value;
            int idHero = model.idHero;
            if (hero.id == idHero)
            {
                hero.lstSkin.Add(model);
            }
        }
        if (hero.lstSkin.Count > 0)
        {
            for (int i = 0; i < hero.lstSkin.Count; i++)
            {
                SkinModel model = hero.lstSkin[i];
                // The first skin with indexUsed == 1 wins; when none has it, idSkin keeps its
                // previous value.
                if(model.indexUsed == 1)
                {
                    hero.idSkin = model.id;
                    break;
                }
            }
        }
        return hero;
    }
	public HeroModel ShallowCopy ()
	{
		return (HeroModel)base.MemberwiseClone ();
	}
	
	public void getFullInfo()
	{
		// Sends this hero's id as a one-element array to GetFullInforHero; the method returns
		// without waiting for a reply.
		GGHttpRequest.Http.GetFullInforHero(new int[] { this.id });
	}

    /// <summary>
    /// The level parameters of these string getters are ignored; each one returns the current stat
    /// as text.
    /// </summary>
    public string getStrAtkPoint(int level = 1)
    {
        return atk + "";
    }

    public string getStrDefPoint(int level = 1)
    {
        return def + "";
    }

    public string getStrAngerPoint(int level = 1)
    {
        return anger + "";
    }

    public string getStrHpPoint(int level = 1)
    {
        return hp + "";
    }

    public string getStrBaoPoint(int level)
    {
        return crit + "";
    }

    public string getStrNeTranhPoint(int level)
    {
        return flee + "";
    }

    public string getStrChinhXacPoint(int level)
    {
        return accurate + "";
    }

    public string getStrPhongBaoPoint(int level)
    {
        return block + "";
    }
    public int getBaseAtk(int level)
    {
        // Growth is (level − 1) × star × sAtk, added to the database atk. For example, level 11,
        // star 3 and sAtk 2.5 give 10 × 7.5 = 75. Convert.ToInt32 rounds to nearest with ties to
        // even, and level 1 adds nothing.
        var point = (level - 1) * (this.sAtk + ((this.star - 1) * this.sAtk));
        var value = Convert.ToInt32(point);
        return GGDataBase.DB.getHero(this.id).atk + value;
    }
    public int getBaseDef(int level)
    {
        // Same formula as getBaseAtk; getBaseHp uses it as well, with sDef and sHp.
        var point = (level - 1) * (this.sDef + ((this.star - 1) * this.sDef));
        var value = Convert.ToInt32(point);
        return GGDataBase.DB.getHero(this.id).def + value;
    }

    public int getBaseAnger()
    {
        return GGDataBase.DB.getHero(this.id).anger;
    }

    public int getBaseHp(int level)
    {
        var point = (level - 1) * (this.sHp + ((this.star - 1) * this.sHp));
        var value = Convert.ToInt32(point);
        return GGDataBase.DB.getHero(this.id).hp + value;
    }
    /// <summary>
    /// Tháo và xóa tất cả dữ liệu trang bị của hero
    /// </summary>
    public void clearAllEquip()
    {
        // Only the four equipment lists and isBattle are reset; skills, skins and horse are kept,
        // and UserModel.User is not updated.
        this.listCophu.Clear();
        this.listGems.Clear();
        this.listItems.Clear();
        this.listKungfu.Clear();
        this.isBattle = false;
    }
    public void makeAllFateUpdate()
    {
        // Flags the heroes named in fate and newfate, then every hero from getHeroBattle(false)
        // whose fate or newfate points back at this id.
        UserModel.User.getHero(this.fate).needUpdate = true;
        UserModel.User.getHero(this.newfate).needUpdate = true;

        List<HeroModel> heroBattle = UserModel.User.getHeroBattle(false);
        for (int i = 0; i < heroBattle.Count; i++)
        {
            HeroModel model = heroBattle[i];
            if (model.fate == this.id || model.newfate == this.id)
            {
                model.needUpdate = true;
            }
        }
    }
    public bool isInBatquai()
    {
        return isInBatquai(this.id);
    }
    /// <summary>
    /// Free means not in battle and not listed in the first subTeam entry; each read parses that
    /// JSON again.
    /// </summary>
    public bool isFree
    {
        get
        {
            return this.isBattle == false && !this.isInBatquai();
        }
    }
    public static bool isInBatquai(int idHero)
    {
        // subTeam[0] must parse as a JSON array. Entries are compared as ints and the first match
        // returns true; an empty array gives false.
        JSONArray jsonArr = JSON.Parse(UserModel.User.subTeam[0]).AsArray;
        for (int i = 0; i < jsonArr.Count; i++)
        {
            int id = jsonArr[i].AsInt;
            if (id == idHero)
            {
                return true;
            }
        }

        return false;
    }
}
