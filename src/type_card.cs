/// <summary>
/// The creatorType each reward class sets (RewardModel); the values are the Creator type ids.
/// </summary>
public enum type_card
{
    TYPE_ITEM_CODE = Creator.ITEM_USE,
    TYPE_GEM = Creator.GEM,
    TYPE_ITEM = Creator.ITEM,
    TYPE_SILVER = Creator.SILVER,
    TYPE_GOLD = Creator.GOLD,
    TYPE_HERO_SOUL = Creator.HERO_SOUL,
    TYPE_STAR = Creator.STAR,
    TYPE_KUNGFU = Creator.KUNGFU,
    TYPE_KUNGFU_SOUL = Creator.KUNGFU_SOUL,
    TYPE_TROPHY = Creator.TROPHY,
    TYPE_EXP = Creator.EXP,
    TYPE_COPHU = Creator.COPHU,
    TYPE_CLAN_DONATED = Creator.CLAN_DONATE,
    TYPE_STONE = Creator.STONE,
    TYPE_STONE_SOUL = Creator.STONE_SOUL,
    TYPE_HERO_EXP = Creator.HERO_EXP,
    TYPE_THU_AN = Creator.THUAN,
    // Horse souls: PopupItemView reads creatorType 19 as a horse soul.
    TYPE_HORSE = Creator.HORSE_SOUL,
    TYPE_MATERIAL = Creator.MATERIAL,
    TYPE_SKIN_SOUL = Creator.SKIN_HERO,
    TYPE_STEP_ATK = Creator.STRENGTH,
    TYPE_HERO_FULL = Creator.HERO,
}
