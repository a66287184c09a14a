/*
 * Collects the game's shared numbers and strings in one class that holds no instance state, read
 * as XConstant.NAME. Only a few entries are const: NUMBER_SOUL_HORSE_RQ, the HTTP_ strings and the
 * last declarations built from Creator and ItemUseModel; these are compile-time values that may
 * serve as switch case labels. Every other entry is a public static field, set before the class is
 * first used and open to reassignment by any code, after which every reader sees the new value.
 * The ints sit under headings, but numbers inside a heading are neither contiguous nor in
 * declaration order, and a few names share one number.
 */
using UnityEngine;

public class XConstant {
	/// <summary>
	/// Being const, 50 is written into each caller at compile time, so a change here reaches other
	/// assemblies only after they are rebuilt.
	/// </summary>
	public const int			NUMBER_SOUL_HORSE_RQ	= 50;

	/// <summary>
	/// Plain word strings; as const they work as switch case labels, which the static int fields
	/// below cannot, because C# accepts only constants there.
	/// </summary>
	public const string			HTTP_LOGIN				= "login";
	public const string			HTTP_LOGIN_FB			= "loginFB";
	public const string			HTTP_PLAYNOW			= "loginInstant";
	public const string			HTTP_PACK				= "pack";
	public const string			HTTP_REGISTER			= "register";
	public const string			HTTP_CHANGE_PASS		= "changePassword";
	public const string			HTTP_CONFIG				= "config";
	public const string			HTTP_SUBMITTING			= "sub";
	public const string			HTTP_LINK_ACC			= "linkAcc";

	/// <summary>
	/// Several thresholds share a value: UNLOCK_GEM_LV, UNLOCK_PVP_LV, UNLOCK_MISSION and
	/// UNLOCK_MODE_CLEAR_MAP are all 5, while UNLOCK_COPHU_LV, UNLOCK_MAHOA_LV, UNLOCK_NGUA_LV and
	/// UNLOCK_KHOLUYEN_LV are all 50; each is its own field, so raising one leaves the others
	/// unchanged.
	/// </summary>
	public static	int			UNLOCK_GEM_LV			= 5;
	public static	int			UNLOCK_KUNGFU_LV		= 10;
	/// <summary>
	/// UNLOCK_COPHU_LV matches LEVEL_UNLOCK_COPHU[0] (50), as UNLOCK_GEM_LV matches
	/// LEVEL_UNLOCK_GEM[0] (5) and UNLOCK_KUNGFU_LV matches LEVEL_UNLOCK_KUNGFU[0] (10); nothing
	/// links each pair, so editing one side keeps the other at its old number.
	/// </summary>
	public static	int			UNLOCK_COPHU_LV			= 50;
	public static	int			UNLOCK_MAHOA_LV			= 50;
	public static	int			UNLOCK_NGUA_LV			= 50;
	public static	int			UNLOCK_PVP_LV			= 5;
	public static	int			UNLOCK_MISSION			= 5;

	/// <summary>
	/// UNLOCK_CLAN_LV, UNLOCK_QUOCCHIEN_LV and UNLOCK_LOIDAO_LV are all 20, while UNLOCK_BOSS_LV
	/// and UNLOCK_LIENDAU_LV are both 40.
	/// </summary>
	public static	int			UNLOCK_CLAN_LV			= 20;

	public static	int			UNLOCK_QUOCCHIEN_LV		= 20;

	public static   int			UNLOCK_BOSS_LV			= 40;

	public static   int			UNLOCK_LOIDAO_LV		= 20;

	public static   int			UNLOCK_LIENDAU_LV		= 40;

	public static   int			UNLOCK_KHOLUYEN_LV	    = 50;

	public static   int			GOLD_CREATE_CLAN		= 500;
	public static	int			UNLOCK_MODE_CLEAR_MAP	= 5;

	/// <summary>
	/// These three start at 0, unlike MAX_LEVEL_CLAN_SKILL at 60; until code assigns them, every
	/// level of zero or more already reaches them.
	/// </summary>
	public static	int			MAX_LEVEL_USER			=0;
	public static	int			MAX_LEVEL_ITEM			=0;
	public static	int			MAX_LEVEL_GEM			=0;
	public static	int			MAX_LEVEL_CLAN_SKILL	=60;
	/// <summary>
	/// Read by position from index 0: indexes 0 and 1 hold 0, index 2 holds 5 and index 4 holds 15,
	/// and index 5 or beyond throws IndexOutOfRangeException. The array is shared and mutable, so
	/// writing an element changes it for every reader.
	/// </summary>
	public static   int[]		LEVEL_UNLOCK_HERO		=new int[]{0,0,5,10,15};
	public static   int[]		LEVEL_UNLOCK_GEM		=new int[]{5,5,10,10,15,15};
	/// <summary>
	/// Six entries rising from 10 to 90 in steps of 10 or 20; for example LEVEL_UNLOCK_KUNGFU[3] is
	/// 50.
	/// </summary>
	public static   int[]		LEVEL_UNLOCK_KUNGFU		=new int[]{10,20,30,50,70,90};
	public static   int[]		LEVEL_UNLOCK_ITEM		=new int[]{0,0,0,0,10,10};
	public static   int[]		LEVEL_UNLOCK_COPHU		=new int[]{50,60,70,75,80,85};
	/// <summary>
	/// Only three entries, so valid indexes are 0 to 2, unlike the six-entry arrays above.
	/// </summary>
	public static   int[]		LEVEL_UNLOCK_HUYETTE	=new int[]{5,10,15};

	/// <summary>
	/// Declared long; the trailing note gives seconds, so 900 is fifteen minutes, and converting to
	/// milliseconds (900 * 1000 = 900000) stays in 64-bit arithmetic.
	/// </summary>
	public static	long		TIME_DEFAULT_COUNTDOWN_SP	= 900;//SECOND
	/// <summary>
	/// Codes from 1 to 41 start here; VIP_INFO, POPUP_UP_VIP, CFG_STATUS and CFG_SAVE continue them
	/// further down, and no field in this class uses 11, 30, 31 or 37 to 39.
	/// </summary>
	public static	int			ACT_TOAST				= 1;
	public static	int			ACTION_MSG_POPUP		= 2;
	public static	int			ACTION_MSG_SLIDER		= 3;
	public static	int			ACTION_REQUIRE_LOGIN	= 4;
	public static	int			LOGIN_FAILED			= 5;
	public static	int			ACTION_TY_GIA			= 6;
	public static	int			ACTION_NAPTHE			= 7;
	public static	int			GET_SHOP				= 8;
	public static	int			TOP_PLAYER				= 9;
	public static	int			TOP_LIST_TAB_NAME		= 35;
	public static	int			TOP_LIST_INFOR			= 36;
	public static	int			TOP_PLAYER_INFOR		= 10;
	/// <summary>
	/// 150 lies inside the 100 to 162 range of the group that follows rather than this one; no
	/// other field here uses it.
	/// </summary>
	public static	int			BATTLE_TEST				= 150;
	public static	int			NEED_NAP				= 12;
	public static	int			NEED_BUY				= 13;
	public static	int			UPGRADE_SHOP_ITEM		= 14;
	public static	int			UPGRADE_USER_GOLD		= 15;
	public static	int			UPGRADE_USER_SILVER		= 16;
	
	public static	int			SEND_GIFTCODE			= 17;
	public static	int			LIST_EVENT				= 18;
	public static	int			RANK_RECEIVE_SILVER		= 19;
	public static	int			RANK_SILVER_INFOR		= 20;
	public static	int			CHECK_GIFT_BOX			= 21;
	public static	int			NOTIFI_CHAT				= 22;
	public static	int			TRA_CUU					= 23;
	public static	int			BUY_IAP					= 24;
	public static	int			HISTORY_CHAT_GM			= 25;
	public static	int			CHAT_GM			        = 26;
	public static	int			CLOSE_TAB				= 27;
	public static	int			RECEIVE_ITEM			= 28;
	public static	int			RATE_KHAM_NGOC			= 29;
	public static	int			THANH_TOAN_STATUS		= 32;


	//USER COMMAND
	public static	int			LOGIN_TO_SERVER			= 100;
	/// <summary>
	/// This group spans 100 to 162 with gaps, and some of its numbers live elsewhere: THUAN_STATUS
	/// and THUAN (135, 136) and MAIL_NOTIFY (138) are declared in later groups.
	/// </summary>
	public static	int			REGISTER				= 101;
	public static	int			UPDATE_SCREEN_NAME		= 102;
	public static	int			UPDATE_USER_STATUS		= 103;
	public static	int			LOGIN_CHOSSE_SERVER		= 104;
	public static   int			LOGIN_FACEBOOK	    	= 105;

	public static	int			ACTION_CHAT_HISTORY		= 108;
	public static	int			ACTION_CHAT				= 109;
	public static	int			ACTION_GET_INBOX		= 110;
	public static	int			ACTION_LOG_ACTIVITY		= 111;
    public static int			ACTION_LOG_ACTIVITY_ADMIN	= 242;
    public static int			ACTION_LOG_ACTIVITY_ADMIN_REPLAY	= 243;
	public static	int			ACTION_GIF_BOX			= 113;
	public static	int			UPDATE_CHIENLUC			= 114;
	public static	int			THONG_BAO_PVP			= 115;
	public static	int			MISSION_GET_STATUS		= 116;
	public static	int			MISSION_COMPLETE		= 117;
	public static   int         EVENT_COMPLETE          = 137;
	public static	int			MISSION_RECIEVE			= 118;
	public static	int			LOG_USER_INFOR			= 119;
	public static	int			HUYET_TE				= 120;
	public static	int			HUYET_TE_STATUS			= 121;
	public static	int			USER_VIP				= 122;
	public static	int			MISSION_DAILY_STATUS	= 123;
	public static	int			MISSION_DAILY_GET		= 124;
	public static	int			MISSION_DAILY_REWARD	= 125;
	public static	int			MISSION_DAILY_NEXT		= 126;
	public static	int         EVENT_LIST           	= 127;
	public static	int			EVENT_DETAIL			= 128;
	public static	int			EVENT_TOP				= 129;
	public static	int			EVENT_REWARD			= 130;
	public static	int			DIEMDANH_STATUS			= 131;
	public static	int			DIEMDANH_REWARD			= 132;
	public static	int			SELECT_USER				= 133; 
	/// <summary>
	/// Has its own number, 134, distinct from LOGIN_TO_SERVER (100), so a comparison against one
	/// name never matches the other.
	/// </summary>
	public static   int         LOGIN_TO_SERVER_NEW		= 134;
	
	public static	int			HISTORY_CHAT_SERVER		= 141;
	public static	int			CHAT_SERVER				= 142;
	public static	int			EVENT_STATUS			= 143;
	public static	int			EVENT_STATUS_DETAIL		= 144;
	public static	int			NOTIFY_EVENT			= 145;
	public static	int			RECIEVE_EVENT			= 146;
	public static	int			MONTHLY_CARD_STATUS		= 147;
	public static	int			MONTHLY_CARD_RECEIVE	= 148;
	public static	int			EVENT_STATUS_NEW		= 152;
	public static	int			EVENT_STATUS_DETAIL_NEW	= 153;
	public static	int			RECIEVE_EVENT_NEW		= 154;

	public static	int			GET_LIST_MEDAL			= 155;
	public static	int 		EQUIP_MEDAL				= 156;

	public static	int 		GET_LIST_AVATAR			= 157;
	public static	int 		EQUIP_AVATAR			= 158;
	
	public static   int			LIST_SKIN_HERO			= 159;
	public static	int			WEAR_SKIN_HERO			= 160;
	public static	int			CALL_SKIN				= 161;
	public static	int			LIST_SKIN_FRAGMENT		= 162;

	public static	int			LIST_LOG_REPLAY			= 1005;
	public static	int			LOG_REPLAY				= 1006;
	
	//CARD
	public static	int			HERO_LIST				= 220;
	/// <summary>
	/// HERO_LIST just above is 220, not 201; no field in this class uses 201 or 212, so this run
	/// starts at 202.
	/// </summary>
	public static	int			HERO_EQUIP				= 202;
	public static	int			ACTION_SORT_CARD		= 203;
	public static	int			HERO_FULL_INFO			= 204;
	
	public static	int			BATTLE_RESULT			= 205;
	public static	int			PVP_FIND				= 206;
	public static	int			PVP_BATTLE				= 207;
	public static	int			PVP_RESULT				= 208;
	public static	int			PVP_LOG					= 209;
	public static	int			PVP_REVENGE				= 210;
	public static	int			GET_PLAYER_INFO			= 239;
	public static	int			PVP_REPLAY				= 211;
	
	public static	int			LIST_SOUL				= 213;
	public static	int			UPGRADE_HERO			= 214;
	public static	int			SOUL_CALL_HERO			= 215;
	public static	int			SP_HERO_INFOR			= 216;
	public static	int			HERO_UP_SKILL			= 217;
	
	public static	int			SOUL_FREE_STATUS		= 218;
	public static	int			SOUL_FREE_RECEIVE		= 219;
	
	public static   int			TRUYEN_CONG				= 221;	
	public static	int			BATQUAI					= 222;	
	public static	int			UNLOCK_BATQUAI			= 225;
	
	public static	int			EQUIP_STONE_TO_SLOT		= 228;	
	public static	int			STONE_SLOT_STATUS		= 229;
	public static	int			UPDATE_HERO_EXP			= 350;
	public static	int			COUNT_USER_STONE		= 227;
	public static	int			HERO_UPGRADE_BY_STONE	= 226;
	
	public static	int			STONE_INVENTORY			= 230;
	
	public static	int			STONE_SOUL_FUSION_STATUS		= 231;	
	public static	int			STONE_SOUL_FUSION				= 232;	
	/// <summary>
	/// Status and action order is reversed here: ORE_FUSION_STATUS is 234 and ORE_FUSION 233,
	/// whereas STONE_SOUL_FUSION_STATUS (231) sits below STONE_SOUL_FUSION (232).
	/// </summary>
	public static	int			ORE_FUSION_STATUS				= 234;	
	public static	int			ORE_FUSION						= 233;
	public static	int			FIND_STONE_BY_MAP				= 235;
	public static	int			FIND_STONE_SOUL_BY_MAP			= 236;
	public static	int			FIND_MATERIAL_BY_MAP			= 237;
	
	public static	int			HERO_NEW_TRANSMIT_POWER_STATUS	= 240;
	public static	int			HERO_NEW_TRANSMIT_POWER			= 241;

	/// <summary>
	/// 135 and 136 fill the gap between LOGIN_TO_SERVER_NEW (134) and EVENT_COMPLETE (137) in the
	/// earlier group.
	/// </summary>
	public static	int			THUAN_STATUS					= 135;
	public static	int			THUAN							= 136;
	
	//ITEM
	public static	int			ITEM_LIST				= 300;
	public static	int			SELL_ITEM_PRICE			= 354;	
	
	public static	int			ITEM_EQUIP				= 301;
	
	public static	int			ITEM_UPGRADE			= 303;
	public static	int			HERO_ITEM_UPGRADE_QUICK	= 326;
	/// <summary>
	/// The MAIL_LIST, READ_MAIL and RECEIVE_MAIL_AWARD codes run 351 to 353, while MAIL_NOTIFY
	/// takes 138 from the lower range.
	/// </summary>
	public static	int			MAIL_LIST				= 351;
	public static	int			READ_MAIL				= 352;
	public static	int			RECEIVE_MAIL_AWARD		= 353;
	public static	int			MAIL_NOTIFY				= 138;
	

	//GEM
	public static	int			GEM_LIST				= 304;
	/// <summary>
	/// Under this heading only the GEM_ names take 304, 305 and 307; ITEM_SELL through ITEM_COMBO
	/// carry on to 315, and 306 is unused.
	/// </summary>
	public static	int			GEM_EQUIP				= 305;
	public static	int			GEM_UPFGRADE			= 307;
	public static	int			ITEM_SELL				= 308;
	public static	int			ITEM_BUY				= 309;
	public static	int			ITEM_TUIDO				= 310;
	public static	int			ITEM_MO_HOM				= 311;	
	public static	int			ITEM_CALL_HERO			= 312;
	public static	int			ITEM_SHIELD				= 313;
	public static	int			ITEM_UONG_RUOU			= 314;
	public static	int			ITEM_COMBO				= 315;
	
	//KUNGFU
	public static	int			KUNGFU_LIST				= 316;
	/// <summary>
	/// These 316 to 321 values form one of two KUNGFU_ headings; the other, at 1900 to 1903, is a
	/// separate run.
	/// </summary>
	public static	int			KUNGFU_LIST_SOUL		= 317;
	public static	int 		KUNGFU_SOUL_MERGE		= 318;
	public static	int			KUNGFU_EQUIP			= 319;
	public static	int 		KUNGFU_UPGRADE			= 320;
	public static	int			QUICK_EQUIP_HERO		= 321;
	
	//KHUYEN MAI
	public static	int			GET_LIST_KM				= 322;
	public static	int			BUY_ITEM_KM				= 323;
	public static	int			KHAM_NGOC				= 324;
	
	public static	int			CHANGE_NAME				= 325;
	
	
	/// <summary>
	/// GET_LIST_HORSE (330) is listed first, yet this block runs 327 to 331.
	/// </summary>
	public static	int			GET_LIST_HORSE			= 330;
	public static	int			HORSE_EQUIP				= 327;
	public static	int			HORSE_EAT_FOOD			= 328;
	public static	int			UPGRADE_STAR_HORSE		= 329;
	public static	int			CALL_HORSE				= 331;
	//COPHU
	public static	int			COPHU_CONFIG			= 340;
	/// <summary>
	/// 340 to 345, followed directly by the FEED_ pair (346, 347) and the USE_EXP_POTION_ pair
	/// (348, 349).
	/// </summary>
	public static	int			COPHU_MAKE				= 341;
	public static	int			COPHU_PHANRA			= 342;
	public static	int			COPHU_NANGCAP			= 343;
	public static	int			COPHU_EQUIP				= 344;
	public static	int			COPHU_LIST				= 345;
	
	public static	int			FEED_SOUL				= 346;
	public static	int			FEED_STARCUP			= 347;
	
	public static	int			USE_EXP_POTION_1		= 348;
	public static	int			USE_EXP_POTION_10		= 349;



	//battle
	public static	int			BATTLE_ATTACK			= 1000;
	public static	int			BATTLE_ATTACK_RESULT	= 1001;
	public static	int			BATTLE_ATK_AUTO_RESULT	= 1002;
	public static	int			BATTLE_ATK_AUTO_STATUS	= 1003;
	public static	int			BATTLE_ATK_AUTO_RECEIVE	= 1004;
	
	public static	int			SPIRIT_CONTRIBUTE		= 1821;
	public static	int			SPIRIT_MAP_INFO			= 1822;
	public static	int			SPIRIT_MAP				= 1823;
	public static	int			SPIRIT_SELECT_MAP		= 1824;
	public static	int			SPIRIT_MISSION_STATUS	= 1825;
	public static	int			SPIRIT_MISSION_ATK		= 1826;
	public static	int			SPIRIT_AWARD			= 1827;
	public static	int			SPIRIT_CONTRIBUTE_INFO	= 1828;
	
	
	//QUocchien
	public static	int			QUOCCHIEN_STATUS		= 1850;
	public static	int			QUOCCHIEN_JOIN			= 1851;
	public static	int			QUOCCHIEN_KINGDOM_STATUS= 1852;
	public static	int			QUOCCHIEN_FIND			= 1853;
	public static	int			QUOCCHIEN_BATTLE		= 1854;
	public static	int			QUOCCHIEN_RESULT		= 1855;
	public static	int			QUOCCHIEN_REWARD		= 1856;
	public static	int			QUOCCHIEN_HOISINH		= 1857;
	public static	int			QUOCCHIEN_UPDATE_POINT	= 1858;
	public static	int			QUOCCHIEN_KINGDOM_STATUS_LAST= 1859;
	
	//LOIDAI
	public static	int			LOIDAI_STATUS			= 1800;
	/// <summary>
	/// LOIDAI_ codes run 1800 to 1806, and the SLOT_MACHINE_ codes continue the same sequence at
	/// 1807 to 1809.
	/// </summary>
	public static	int			LOIDAI_JOIN				= 1801;
	public static	int			LOIDAI_LIST				= 1802;
	public static	int			LOIDAI_BATTLE			= 1803;
	public static	int			LOIDAI_RESULT			= 1804;
	public static	int			LOIDAI_LIST_LAST		= 1805;
	public static	int			LOIDAI_REWARD			= 1806;
	
	public static	int			SLOT_MACHINE_STATUS		= 1807;
	public static	int			SLOT_MACHINE_QUAY		= 1808;
	public static	int			SLOT_MACHINE_TOP		= 1809;
	
	//KUNGFU
	public static	int			KUNGFU_LIST_SEIZE		= 1900;
	public static	int			KUNGFU_BATTLE_SEIZE		= 1901;
	public static	int			KUNGFU_RESULT_SEIZE		= 1902;
	public static	int			KUNGFU_SEIZE			= 1903;
	
	//MINI GAME
	public static	int			MG_ROLL_RECEIVE			= 2000;
	/// <summary>
	/// 2000 and 2001; 2002 to 2007 appear later under KINGDOM_SALE_, MG_FOOD_ and KINGDOM_SOUL_, in
	/// that numeric order.
	/// </summary>
	public static	int			MG_ROLL_STATUS			= 2001;
	
	//CLAN
	public static	int			CLAN_CREATE_NEW					= 400;
	/// <summary>
	/// The CLAN_ run covers 400 to 444; 407, 408, 421, 424 and 431 are unused, and 438 and 439 are
	/// declared with the GIAMDINH_ group as CLAN_BONUS_LIST and CLAN_SEND_BONUS.
	/// </summary>
	public static	int			CLAN_CONDITION_TO_JOIN 			= 401;
	public static	int			CLAN_JOIN						= 402;
	public static	int			CLAN_REQUEST_LIST				= 403;
	public static	int			CLAN_RESPONSE_REQUEST			= 404;
	public static	int			CLAN_GET_CLANMEMBER				= 405;
	public static	int			CLAN_GET_CLANINFO				= 406;
	public static	int			CLAN_KICK_MEMBER				= 409;
	public static	int			CLAN_GET_SUPPORT_TIME			= 410;
	public static	int			CLAN_QUIT						= 411;
	public static	int			CLAN_FIND_CLAN					= 412;	
	public static	int			CLAN_GET_TOPLIST				= 413;	
	public static	int			CLAN_CHAT_LIST					= 414;	
	public static	int			CLAN_CHAT						= 415;	
	public static	int			CLAN_SEND_TROOP					= 416;	
	public static	int			CLAN_RECIEVE_TROOP				= 417;
	public static   int			CLAN_UPDATE_STATUS				= 418;
	public static   int			CLAN_UPDATE_JOIN				= 419;
	public static   int			CLAN_DESTROY					= 420;
	public static   int			CLAN_POINT_MAKE					= 422;
	public static   int			CLAN_SHOP						= 423;
	public static   int			CLAN_POINT_STATUS				= 425;
	public static   int			CLAN_SKILLS_LIST_LEARN			= 426;
	public static   int			CLAN_SKILLS_RESEARCH			= 427;
	public static   int			CLAN_SKILLS_LEARN				= 428;
	public static   int			CLAN_SKILLS_LIST_RESEARCH		= 429;
	public static   int			CLAN_SHOP_BUY					= 430;
	public static   int			CLAN_GET_BENEFIT				= 432;
	public static   int			CLAN_SET_POSITION				= 433;
	public static   int			CLAN_EVENT_JOIN					= 434;
	public static   int			CLAN_EVENT_LIST_MEMBER			= 435;
	public static   int			CLAN_EVENT_SORT_BATTLE			= 436;
	public static   int			CLAN_SAVED_FORMATION			= 437;
	public static   int			CLAN_NOTIFY_AWARD				= 440;
	public static   int			CLAN_SKILL_STATUS				= 442;
	public static   int			CLAN_SKILL_UPGRADE				= 441;
	public static   int			CLAN_SKILL_FEE_RESET			= 443;
	public static   int			CLAN_SKILL_RESET				= 444;
	
	//BOSS
	public static  int			BOSS_STATUS			= 1950;	
	public static  int			BOSS_ATK			= 1951;	
	public static  int			BOSS_RESULT			= 1952;
	public static  int			BOSS_RANK			= 1953;
	public static  int			BOSS_REWARD			= 1954;
	
	//Kingdom

    public static int THUONG_NHAN_LIST = 2022;
    /// <summary>
    /// 2022 to 2025; the lower numbers 2015 to 2021 are spread across fields further below.
    /// </summary>
    public static int THUONG_NHAN_BUY = 2023;
    public static int THUONG_NHAN_STATUS = 2024;
    public static int THUONG_NHAN_COUNTDOWN = 2025;

    public static int LUCKY_SPIN_STATUS = 2600;
    public static int SPIN_WHEEL = 2601;

    /// <summary>
    /// 256 to 258, with TAYDIEM_MAHOA_RESULT, follow LIENDAU_PVP_RESULT (255) and precede
    /// CHALLENGE_BATTLE (259) numerically.
    /// </summary>
    public static int REQUEST_SOUL_MAHOA = 256;
    public static int MAHOA = 257;

    public static int ALL_DISABLE_GAME = 2605;

    public static int SPLIT_HERO_STATUS = 2027;
    public static int SPLIT_HERO_RESULT = 2028;
    public static int SPLIT_HOANGKIM_STATUS = 2029;
    public static int SPLIT_HOANGKIM_RESULT = 2030;
    public static int TAYDIEM_MAHOA_RESULT = 258;
    public static int THE_DOINGOC_RESULT=2032;

    public static int STATUS_THUHOI_NGUA_RESULT = 2033;
    public static int THUHOI_NGUA_RESULT = 2034;    

	/// <summary>
	/// 2009 to 2014 in order, then 2017 before 2015; 2016 belongs to two later fields.
	/// </summary>
	public static  int			KINGDOM_THU_THANH_CONFIG	= 2009;	
	public static  int			KINGDOM_REQUEST_PROTECT		= 2010;	
	public static  int			KINGDOM_THU_THANH_ME		= 2011;	
	public static  int			KINGDOM_PROTECT_LIST		= 2012;	
	public static  int			KINGDOM_BATTLE_LOG			= 2013;	
	public static  int			KINGDOM_GET_REWARD			= 2014;
	public static  int			KINGDOM_REFESH_DEF_LIST		= 2017;

	public static  int			KINGDOM_LAST_MSG			= 2015;
	
	public static  int			MG_FOOD_STATUS				= 2004;	
	public static  int			MG_FOOD_RECEIVE				= 2005;

	public static  int			KINGDOM_SOUL_STATUS				= 2006;	
	public static  int			KINGDOM_SOUL_RECEIVE			= 2007;
    public static  int          GAME_LUCKY_WEAPON_X10           = 2019;
    public static  int          KING_ITEM_STATUS                = 2020;
    public static  int          KING_ITEM_RECEIVE               = 2021;

	public static  int			KINGDOM_SALE_STATUS		= 2002;	
	public static  int			KINGDOM_SALE_ITEM		= 2003;

	public static  int			KINGDOM_CONQUEST_STATUS				= 2016;	
	/// <summary>
	/// Holds 2012, the same number as KINGDOM_PROTECT_LIST, so a check against either name accepts
	/// both.
	/// </summary>
	public static  int			KINGDOM_PROTECT_STATUS				= 2012;	
	public static  int			KINGDOM_CONQUEST_MSG				= 2018;	
	/// <summary>
	/// Holds 2016, the same number as KINGDOM_CONQUEST_STATUS above.
	/// </summary>
	public static  int			KINGDOM_CANCEL_PROTECT				= 2016;	
	/// <summary>
	/// Holds 2020, the same number as KING_ITEM_STATUS above.
	/// </summary>
	public static  int			KINGDOM_SUPPORT_PROTECT				= 2020;	
	/// <summary>
	/// 2050 and 2051 start a run that TRANSFER_IDENTIFY_ITEM (2052), the RECOVERY_HERO_SOUL_ pair
	/// (2053, 2054) and the SPLIT_STONE_HERO_ pair (2055, 2056) continue.
	/// </summary>
	public static  int			KINGDOM_GEM_STATUS				= 2050;	
	public static  int			KINGDOM_GEM_REWARD				= 2051;	

	//Bực thành
	public static	int			DAICHIEN_STATUS					= 2100;
	public static	int			DAICHIEN_CLAN_RANK				= 2101;
	public static	int			DAICHIEN_CLAN_MEMBER			= 2102;
	/// <summary>
	/// 2117 is declared here, though numerically it comes after 2114 to 2116, which are declared
	/// below.
	/// </summary>
	public static	int			DAICHIEN_CLAN_MEMBER_NEW		= 2117;
	public static	int			DAICHIEN_UPGRADE_HERO			= 2103;
	public static	int			DAICHIEN_CLAN_ACTIVITY			= 2104;
	public static	int			DAICHIEN_CLAN_NEED_CONFIRM_MEMBER= 2114;
	public static	int			DAICHIEN_CLAN_CONFIRM_MEMBER		= 2115;
	public static	int			DAICHIEN_CLAN_MEMBER_NOT_CONFIRM	= 2116;
    	
	public static	int			DAICHIEN_ATTACK					= 2105;
	public static	int			DAICHIEN_LOG_ATTACK				= 2106;
	public static	int			DAICHIEN_CHOOSE_HERO			= 2107;
	public static	int			DAICHIEN_HERO_SORT				= 2108;
	public static	int			DAICHIEN_GET_TEAM				= 2109;
	public static	int			DAICHIEN_SUPPORT_LOG			= 2110;
    public static	int			DAICHIEN_REWARD					= 2111;
	public static	int			DAICHIEN_WAR_LOG				= 2112;
	public static	int			DAICHIEN_AFTER_ATTACK			= 2113;
	
	
	
	//CONGTHANH
	public static	int			CONGTHANH_CONFIG				= 2200;
	public static	int			CONGTHANH_ATK					= 2201;
	public static	int			CONGTHANH_CHANGE				= 2203;
	public static	int			CONGTHANH_TOPDAM				= 2204;
	public static	int			CONGTHANH_GETTEAM				= 2205;
	
	//TRUY NA
	public static	int			WANTED_LIST					= 2250;
	public static	int			WANTED_CREATE				= 2251;
	public static	int			WANTED_ATK					= 2252;


	
	//KING VOTE
	public static	int			CANDIDATE_VOTE				= 2300;	
	/// <summary>
	/// 2300 and 2301 here, while VIP_INFO and POPUP_UP_VIP take 33 and 34 from the low range.
	/// </summary>
	public static	int			CANDIDATE_LIST			    = 2301;	
	public static	int			VIP_INFO			    	= 33;
	public static	int			POPUP_UP_VIP			    = 34;
	
	
	//QUEST
	public static	int			QUEST_LIST					= 1860;
	/// <summary>
	/// 1860 to 1862 here and 1864 to 1866 for the 7DAYS names, leaving 1863 unused; the numbers
	/// then run unbroken through KHOLUYEN_ and STATUS_DUNGEON to CANCEL_MERCHANT, ending at 1879.
	/// </summary>
	public static	int			CHANGE_QUEST				= 1861;
	public static	int			RECEIVE_QUEST_AWARD			= 1862;

	public static	int			QUEST_LIST_STATUS_7DAYS		= 1864;
	public static	int			QUEST_STATUS_7DAYS			= 1865;
	public static	int			RECEIVE_QUEST_AWARD_7DAYS	= 1866;
	
	//LIEN DAU
	public static int 			LIENDAU_GET_LIST_TEAM		= 244;
	/// <summary>
	/// 244 to 251 and 255; REPLAY_LIENDAU, BUY_LIENDAU and CHANGE_OPP_LIENDAU fill 252 to 254
	/// below.
	/// </summary>
	public static int 			LIENDAU_SAVE_TEAM_FORMATION	= 245;
	public static int 			LIENDAU_GET_LIST_OPPONENT	= 246;
	public static int 			LIENDAU_PVP_FIGHT			= 247;
	public static int 			LIENDAU_MAIN_INFO			= 248;
	public static int 			LIENDAU_HELP_INFO			= 249;
	public static int 			LIENDAU_TOP_PLAYER			= 250;
	public static int 			LIENDAU_HISTORY_PLAYER		= 251;
	public static int 			LIENDAU_PVP_RESULT			= 255;
	
	public static int			REPLAY_LIENDAU				= 252;	
	public static int 			BUY_LIENDAU					= 253;
	public static int 			CHANGE_OPP_LIENDAU			= 254;	
	//LIEN DAU

    public static int CHALLENGE_BATTLE = 259;
    public static int CHALLENGE_HISTORY = 260;
    public static int CHALLENGE_REPLAY = 261;
	
	//KO LUYEN
	public static int 			KHOLUYEN_GET_MAP_DATA		= 1867;
	public static int 			KHOLUYEN_GET_LIST_HEROES	= 1868;

	public static int 			KHOLUYEN_PVP_FIGHT			= 1869;

	public static int 			KHOLUYEN_GET_REWARD			= 1870;
	public static int 			KHOLUYEN_GAME_COUNTDOWN		= 1871;
	
	//GIAM DINH
	public static	int			GIAMDINH_IDENTIFY_ITEM		= 359;
	/// <summary>
	/// Declared out of order: GIAMDINH_IDENTIFY_ITEM is 359 and the two below are 357 and 358.
	/// </summary>
	public static	int			GIAMDINH_LIST_SCROLL_ITEM	= 357;
	public static	int			GIAMDINH_CREATE_SCROLL		= 358;
	public static	int			CLAN_BONUS_LIST				= 438;
	public static	int			CLAN_SEND_BONUS				= 439;

    public static int TRANSFER_IDENTIFY_ITEM = 2052;

	//MAIN DUNGEON
	public static	int			STATUS_DUNGEON				= 1872;
	public static   int			CHOOSE_HEROES				= 1873;
	public static   int			CHOOSE_HERO_BATTLE			= 1874;
	public static   int			USE_ITEM_HP					= 1875;
	public static   int			BATTLE_DUNGEON				= 1876;
	
	public static   int			LIST_MERCHANT				= 1877;
	public static   int			BUY_MERCHANT				= 1878	;
	public static   int			CANCEL_MERCHANT				= 1879	;
	
	/// <summary>
	/// 2310 to 2313, continued by the team names from 2314 to 2319 and UPDATE_BATQUAI at 2320.
	/// </summary>
	public static   int			GET_STATUS_COMMISSION				    = 2310;
	public static	int			ADD_COMMISSION				            = 2311;
	public static	int			RECEIVED_GIFT_COMMISSION				= 2312;
    public static	int			CANCLE_COMMISSION				        = 2313;

	public static	int			CALL_CARD_HERO				= 361;
	
	//FORMATION TEAM
	public static	int			STATUS_SAVE_TEAM				= 2314;
	public static	int			ADD_TEAM_SLOT					= 2315;
	public static	int			SAVE_TEAM			            = 2316;
	public static	int			USE_TEAM			            = 2317;
	public static	int			CHANGE_NAME_TEAM			    = 2318;
	public static	int			TEAM_INFO			            = 2319;
	/// <summary>
	/// 2035 and 2036 sit among the 2314 to 2320 fields here but continue the 2027 to 2034 run
	/// numerically.
	/// </summary>
	public static   int			RECOVERY_EVENT					= 2035;
    public static	int			RECOVERY_EVENT_RESULT			= 2036;

	public static	int			RECOVERY_HERO_SOUL_STATUS			= 2053;
    public static	int			RECOVERY_HERO_SOUL_RESULT			= 2054;

    public static	int			SPLIT_STONE_HERO_STATUS				= 2055;
    public static	int			SPLIT_STONE_HERO_RESULT				= 2056;

	public static   int			UPDATE_BATQUAI						= 2320;
	
	//SHOP MOI
	public static	int			SHOP_NEW_STATUS					= 2500;
	public static	int			SHOP_NEW_STATUS_DETAIL			= 2501;
	public static	int			SHOP_NEW_BUY					= 2502;
	public static	int			SHOP_RESET_TIME					= 2503;

	/// <summary>
	/// 356 and 355 fill the gap between SELL_ITEM_PRICE (354) and GIAMDINH_LIST_SCROLL_ITEM (357).
	/// </summary>
	public static int LIST_CHOSE_ITEM = 356;
	public static int USE_ITEM_INVENTORY = 355;
	public static int CFG_STATUS = 40;
	public static int CFG_SAVE = 41;
	
	// Equipment slot kinds, as the Creator types that sendEquipItem sends.
	public const int ITEM_TYPE_ID = Creator.ITEM, GEM_ID = Creator.GEM, KUNGFU_ID = Creator.KUNGFU, COPHU_ID = Creator.COPHU, TOKEN_ID = Creator.STONE;
	// The three hero experience potions of PopupExpInfo (exp_lvl1 to exp_lvl3).
	public enum CONST_ID_ITEM { INT_ID_ITEM_1 = ItemUseModel.EXP_NHO, INT_ID_ITEM_2 = ItemUseModel.EXP_VUA, INT_ID_ITEM_3 = ItemUseModel.EXP_LON }
}
