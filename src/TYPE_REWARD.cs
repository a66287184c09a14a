/// <summary>
/// Reward kinds in the server's reward lists (RewardModel.parseListReward); the values are the
/// Creator type ids.
/// </summary>
public enum TYPE_REWARD
{
    ITEM_USE = Creator.ITEM_USE,
    GEM = Creator.GEM,
    ITEM = Creator.ITEM,
    SILVER = Creator.SILVER,
    GOLD = Creator.GOLD,
    HERO_SOUL = Creator.HERO_SOUL,
    STAR = Creator.STAR,
    KUNGFU = Creator.KUNGFU,
    KUNGFU_SOUL = Creator.KUNGFU_SOUL,
    TROPHY = Creator.TROPHY,
    EXP = Creator.EXP,
    COPHU = Creator.COPHU,
    CLAN_DONATED = Creator.CLAN_DONATE,
    STONE = Creator.STONE,
    STONE_SOUL = Creator.STONE_SOUL,
    HERO_EXP = Creator.HERO_EXP,
    THU_AN = Creator.THUAN,
    HORSE_SOUL = Creator.HORSE_SOUL,
    MATERIAL = Creator.MATERIAL,
    USED_ITEM = Creator.FAKE_USED_ITEM,
    AVATAR = Creator.Avatar,
    SKIN_SOUL = Creator.SKIN_HERO,
    STRENGTH = Creator.STRENGTH,
    HERO = Creator.HERO,
    HORSE = Creator.HORSE,
}
