/// <summary>
/// Shared base of HeroModel, ItemModel, GemModel, KungFuModel, CoPhuModel, ItemUseModel and the
/// horse models, holding id, resKey, creatorType, typeMaterial, name and desc. The constants form
/// two code sets: one for creatorType values and one prefixed TYPE_. Values are not in declaration
/// order, so check for a clash before adding one. The constructor resets the base fields first, and
/// subclass constructors, which run afterward, then override creatorType or typeMaterial.
/// </summary>
public class Creator : AModel {

    public const int ITEM_USE = 1;
    public const int GEM = 2;
    public const int ITEM = 3;
    public const int SILVER = 4;
    public const int GOLD = 5;
    public const int HERO_SOUL = 6;
    public const int STAR = 7;
    public const int KUNGFU = 8;
    public const int KUNGFU_SOUL = 9;
    public const int TROPHY = 10;

    public const int EXP = 11;
    public const int COPHU = 12;

    public const int CLAN_DONATE = 13;
    
    public const int STRENGTH = 14;
    
    public const int STONE = 15;

    public const int STONE_SOUL = 16;
    public const int HERO_EXP =17;
    
    public const int THUAN = 18;
    
    public const int HERO = 100;
    
    public const int HORSE = 101;
    
    public const int HORSE_SOUL = 19;

    public const int MATERIAL = 20;
    
    public const int FAKE_USED_ITEM = 21;
    public const int SKIN_HERO = 23;
    public const int SKIN_HERO2 = 24;
    public const int Avatar = 22;

    public const int TYPE_SILVER = 1;
    public const int TYPE_GOLD = 2;
    public const int TYPE_MLL = 3;
    public const int TYPE_TROPHY = 4;
    public const int TYPE_STAR = 5;
    public const int TYPE_NLL =6;
    public const int  TYPE_HOA = 12;

    public const int TYPE_LIXI = 8;
    public const int TYPE_THONG =  9;
    public const int TYPE_TUYET = 10;
    public const int TYPE_CLAN_POINT = 11;

    //Sự kiện Quỷ Sát lệnh
    public const int TYPE_KLL = 7;

    public int id;
    /// <summary>
    /// The parse methods swap in a database copy whenever resKey &lt;= 0, which holds for every
    /// freshly constructed instance.
    /// </summary>
    public int resKey;
	public int creatorType;

	public int typeMaterial;
	
	public string desc;
	public string name;

    public Creator()
    {
        resetBaseInfo();
    }

    public void resetBaseInfo()
    {
        id = 0;
        resKey = 0;
        creatorType = 0;
        typeMaterial = -1;
        desc = string.Empty;
        name = string.Empty;
    }

    public T ShallowCopy<T>()
    {
        // MemberwiseClone copies reference fields by reference, so lists stay shared between
        // source and copy until one of them replaces them.
        return (T)MemberwiseClone();
    }

    public Creator ShallowCopy()
    {
        return (Creator)MemberwiseClone();
    }
}
