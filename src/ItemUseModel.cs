/// <summary>
/// A usable item entry. The integer codes are grouped by comments and are unique but out of order
/// (ITEM_MLL 21 sits among the 70s), so search the whole list before adding one. updateData rebinds
/// an instance to a database entry by id.
/// </summary>
public class ItemUseModel : Creator
{
    public const int HOM_VANG = 1;
    public const int HOM_BAC = 2;
    public const int HOM_DONG = 3;

    public const int SHIELD = 7;
    public const int RUOU = 8;
    public const int LOA = 9;
    public const int LUCKY_CARD = 10;
    public const int RENAME_CARD = 11;

    public const int HERO_CARD = 12;

    public const int ITEM_BOX1 = 13; // 1 trang bi ngau nhien
    public const int ITEM_BOX5 = 17; // 5 trang bi ngau nhien

    public const int ITEM_TUI_TRANG_BI = 20; // tui ngau nhien 10 trang bi
    public const int ITEM_CHUYEN_HON = 26;
    
    public const int ITEM_TRUYEN_CONG = 72;
    
    public const int ITEM_BLOOD_STONE = 31;
    public const int ITEM_CRYSTAL_IRON = 32;

    //cophu
    public const int ITEM_COPHU1 = 33; // cophu ngau nhien normal

    public const int ITEM_COPHU9 = 41; // có phu ngau nhien VIP

    public const int ITEM_TUKIM_THACH = 42; // Thi dau Tu Kim De
    public const int ITEM_BATQUAI_THACH = 43; // Thi dau Bat Quai

    public const int ITEM_VOTE_OUR_KING = 44;
    //EXP item
    public const int EXP_NHO = 46;
    public const int EXP_VUA = 47;
    public const int EXP_LON = 48;
    public const int EXP_RATLON = 49;

    //Nguyen lieu dap thach
    public const int NL_DUNGHOP_1 = 51;
    public const int NL_DUNGHOP_2 = 52;
    public const int NL_DUNGHOP_3 = 53;
    public const int NL_DUNGHOP_4 = 54;
    public const int NT_SAT = 55;
    public const int NT_DONG = 56;
    public const int NT_BAC = 57;
    public const int NT_VANG = 58;
    public const int QUANG_SAT = 59;
    public const int QUANG_DONG = 60;
    public const int QUANG_BAC = 61;

    public const int BOX_CHOOSE_HERO = 63;
    public const int BOX_HERO = 66;
    public const int BOX_CHOOSE_EQUIP = 64;
    public const int BOX_CHOOSE_KUNGFU = 65;
    public const int BOX_EQUIP = 67;
    public const int BOX_KUNGFU = 68;
    public const int BOX_MYSTIQUE = 69;

    public const int BOX_GEM = 70;
    public const int BOX_CHOOSE_GEM = 71;
    public const int ITEM_MLL = 21;

    //Bùa Nổi Loạn
    public const int ITEM_NLL = 73;
    public const int ITEM_KLL = 85;

    public const int ITEM_SNOW = 22;
    public const int ITEM_ROSE = 23;
    public const int ITEM_QUA_THONG = 25;
    public const int ITEM_LI_XI = 24;

    public const int BOX_CHOSE_SOUL_HORSE = 74;
    public const int BOX_RANDOM_SOUL_HORSE = 76;
    public const int BOX_RANDOM_ITEM_HORSE = 75;

    public const int ITEM_PHANRA_DAN = 77;
    public const int ITEM_HOANGKIM_THE = 78;
    public const int ITEM_TAYKINANG_DA = 79;
    public const int ITEM_DOINGOC = 94;
    public const int ITEM_HOANMADAN = 95;
    public const int ITEM_TRUYENGIAMDINH = 107;
    public const int ITEM_THUHOIDA = 109;

    public bool canUse;
	/// <summary>
	/// count is never touched by updateData, so it survives a rebind.
	/// </summary>
	public int count;
	public int classId;
    // classId of items whose desc is JSON with a "tempo_shop" text (3 and 5 are read by PopupBuyItemCommon).
    public enum TYPE { OHTER = 4 }
    
	public ItemUseModel ()
	{
	}

    /// <summary>
    /// Copies name, desc, canUse and classId from a shallow copy of the database entry for id, and
    /// sets both id and resKey to that id, so any positive id leaves resKey &gt; 0. The cast throws
    /// if the entry is not an ItemUseModel.
    /// </summary>
    public void updateData(int id)
    {
        this.id = id;
        ItemUseModel model = (ItemUseModel) GGDataBase.getInstanse().getItemUse(id).ShallowCopy();
        this.name = model.name;
        this.desc = model.desc;
        this.resKey = id;
        this.canUse = model.canUse;
        this.classId = model.classId;
    }
}
