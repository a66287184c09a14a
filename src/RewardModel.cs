/*
 * Turns a flat list of longs into a list of reward objects and, unless asked only to preview,
 * applies each reward to the player state held in UserModel. parseListReward reads records that
 * start with a type code, followed by a payload whose length depends on both the code and the
 * review flag. ParseBattleResult wraps that parser for battle results. ParseNameReward and
 * ParseDescReward look up display text from the GGDataBase templates for a reward type and key.
 * Each RewardModel subclass sets creatorType to one type_card value and carries the amount fields
 * the parser fills.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using melrano;
using System.Collections.Generic;
using SimpleJSON;
using System;
/// <summary>
/// Base of every reward. It inherits id, resKey, creatorType and typeMaterial from Creator, and the
/// parser and the name and description lookups read those fields.
/// </summary>
public class RewardModel :Creator
{
    /// <summary>
    /// The one number displayed for a reward. For currencies, counts and souls it is the amount
    /// gained; for gems, items, kungfu and cophu it is the level. ParseBattleResult filters on it.
    /// </summary>
    public long numb_show;
    public string m_Note = string.Empty;
    /// <summary>
    /// Walks common as a run of records, each a type code followed by its payload. Every branch
    /// leaves i on the last value it read, so the loop's own i++ lands on the next type code. With
    /// review false, most payloads carry extra leading values (an instance id, or the player's new
    /// total before the gained amount), which the branch writes into UserModel. With review true no
    /// branch touches UserModel and the list is only built. Any exception, such as reading past the
    /// end of a short list, stops the walk; the rewards gathered so far are returned and any state
    /// already applied stays.
    /// </summary>
    public static List<RewardModel> parseListReward(List<long> common , bool review = false)
    {
        List<RewardModel> lst = new List<RewardModel>();
        try
        {
            for (int i = 0; i < common.Count; i++)
            {
                // Reads the type code, and the i++ after it moves to the first payload value. A
                // code that matches no branch therefore consumes itself and the one value after it
                // before the loop moves on.
                int temp = (int)common[i];
                i++;
                // Layout is [ITEM_USE, id, count] in both modes. The player's stock grows, and a
                // reward is listed, only when count is positive.
                if (temp == (int)TYPE_REWARD.ITEM_USE)
                {
                    int id = (int)common[i];
                    i++;
                    int count = (int)common[i];
                    if (!review)
                    {
                        ItemUseModel temp1 = new ItemUseModel();
                        temp1.updateData(id);
                        temp1.count = count;
                        if (count > 0)
                        {
                            UserModel.getInstance().addItemUse(id, count);
                        }
                        
                    }
                    if (count > 0)
                    {
                        ItemUseReward reward = new ItemUseReward();
                        reward.id = id;
                        reward.resKey = id;
                        reward.count = count;
                        reward.numb_show = count;
                        lst.Add(reward);
                    }
                    
                }
                else if (temp == (int)TYPE_REWARD.GEM)
                {
                    // Review layout is [GEM, id, level], with id reused as the template key. The
                    // applied layout is [GEM, id, gemKey, level]. A gem reward is listed whatever
                    // its level.
                    int id = 0;
                    int gemKey = 0;
                    int level = 0;
                    if (review)
                    {
                        id = (int)common[i];
                        i++;
                        gemKey = id;
                        level = (int)common[i];
                    }
                    else if (!review)
                    {
                        id = (int)common[i];
                        i++;
                        gemKey = (int)common[i];
                        i++;
                        level = (int)common[i];
                        // Starts from the gem the player already holds under this id. A resKey of
                        // zero or below is treated as no such gem, so a copy of the gemKey
                        // template is used instead; level and id are then written and the gem is
                        // stored.
                        GemModel model = UserModel.User.getGem(id);
                        if (model.resKey <= 0)
                        {
                            model = GGDataBase.DB.getGem(gemKey).ShallowCopy();
                        }
                        model.level = level;
                        model.id = id;

                        UserModel.User.addGem(model);
                    }
                    GemReward reward = new GemReward();
                    reward.id = id;
                    reward.resKey = gemKey;
                    reward.level = level;
                    reward.numb_show = level;
                    lst.Add(reward);
                }
                else if (temp == (int)TYPE_REWARD.ITEM)
                {
                    // Applied layout is [ITEM, id, itemKey, level]. The review layout drops the
                    // id, so the reward's id stays 0.
                    int id = 0;
                    if (!review)
                    {
                        id = (int)common[i];
                        i++;
                    }
                    int itemKey = (int)common[i];
                    i++;
                    int itemLevel = (int)common[i];
                    // A level of zero or below becomes 1 for both the stored item and the reward.
                    // For example, [ITEM, 7, 0] in review lists item key 7 at level 1.
                    if (itemLevel <= 0)
                    {
                        itemLevel = 1;
                    }
                    if (!review)
                    {
                        // The stored item is a ShallowCopy of the template, not the template
                        // itself. Level is written before updateSilver and updatePoint run, and
                        // the flag set afterwards marks item prices for an update.
                        ItemModel item = GGDataBase.DB.getItem(itemKey).ShallowCopy();
                        item.level = itemLevel;
                        item.updateSilver();
                        item.id = id;
                        item.updatePoint();
                        UserModel.User.addItem(item);
                        UserModel.User.m_isUpdatePriceItem = true;
                    }
                    ItemReward reward = new ItemReward();
                    reward.id = id;
                    reward.resKey = itemKey;
                    reward.level = itemLevel;
                    reward.numb_show = itemLevel;
                    lst.Add(reward);
                }
                else if (temp == (int)TYPE_REWARD.SILVER)
                {
                    // Review layout is [SILVER, gained]. The applied layout is [SILVER, total,
                    // gained], where total replaces the player's silver outright instead of being
                    // added. For example, [SILVER, 1500, 200] sets silver to 1500, lists a
                    // SilverReward of 200 and leaves i on the 200, so the loop steps to the next
                    // code.
                    long silver = 0;
                   if(review)
                    {
                        silver = common[i];
                    }
                    else
                    {
                        UserModel.User.baseInfo.silver = common[i];
                        i++;
                        silver = common[i];
                    }
                    if (silver > 0)
                    {
                        SilverReward reward = new SilverReward();
                        reward.silver = silver;
                        reward.numb_show = silver;
                        lst.Add(reward);
                    }
                }
                else if (temp == (int)TYPE_REWARD.GOLD)
                {
                    // Same layout as silver. The applied form sets the player's gold to the first
                    // value and lists the second only if it is positive.
                    long gold = 0;
                    if (review)
                    {
                        gold = common[i];
                    }
                    else
                    {
                        UserModel.User.baseInfo.gold = common[i];
                        i++;
                        gold = common[i];
                    }
                    if (gold > 0)
                    {
                        GoldReward reward = new GoldReward();
                        reward.gold = gold;
                        reward.numb_show = gold;
                        lst.Add(reward);
                    }
                }
                else if (temp == (int)TYPE_REWARD.HERO_SOUL)
                {
                    // Layout is [HERO_SOUL, heroKey, count] in both modes. Unlike ITEM_USE, the
                    // applied form passes count to addHeroSoul even when it is zero or negative.
                    // The reward is still listed only for a positive count.
                    int heroKey = (int)common[i];
                    i++;
                    int count = (int)common[i];
                    if (!review)
                    {
                     
                        HeroModel temp1 = GGDataBase.getInstanse().getHero(heroKey).ShallowCopy();
                        temp1.soul = count;
                        UserModel.getInstance().addHeroSoul(temp1);
                    }
                    if (count > 0)
                    {
                        HeroSouldReward reward = new HeroSouldReward();
                        reward.resKey = heroKey;
                        reward.count = count;
                        reward.numb_show = count;
                        lst.Add(reward);
                    }
                }
                else if (temp == (int)TYPE_REWARD.STAR)
                {
                    // Same total-then-gained layout as silver, with the total stored in
                    // baseInfo.uydanh.
                    int star = 0;
                    if (review)
                    {
                        star = (int)common[i];
                    }
                    else
                    {
                        UserModel.User.baseInfo.uydanh = (int)common[i];
                        i++;
                        star = (int)common[i];
                    }
                    if (star > 0)
                    {
                        StarReward reward = new StarReward();
                        reward.star = star;
                        reward.numb_show = star;
                        lst.Add(reward);
                    }
                }
                else if (temp == (int)TYPE_REWARD.KUNGFU)
                {
                    // Layout mirrors ITEM: the applied form carries a leading instance id and
                    // review leaves it 0. The level is not clamped, and the reward is listed
                    // whatever the level.
                    int KungfuId = 0;
                    if (!review)
                    {
                        KungfuId = (int)common[i];
                        i++;
                    }
                    int KungfuKey = (int)common[i];
                    i++;
                    int level = (int)common[i];
                    if (!review)
                    {
                        KungFuModel temp1 = GGDataBase.getInstanse().getKungFu(KungfuKey).ShallowCopy();
                        temp1.level = level;
                        temp1.id = KungfuId;
                        UserModel.getInstance().addKungfu(temp1);
                    }
                    KungfuReward reward = new KungfuReward();
                    reward.id = KungfuId;
                    reward.resKey = KungfuKey;
                    reward.level = level;
                    reward.numb_show = level;
                    lst.Add(reward);
                }
                else if (temp == (int)TYPE_REWARD.KUNGFU_SOUL)
                {

                    // Layout is [KUNGFU_SOUL, kungfuKey, count] in both modes. The count goes into
                    // numberSoul of a template copy handed to addSoulKungfu, whatever its sign.
                    int kungfuKey = (int)common[i];
                    i++;
                    int count = (int)common[i];
                    if (!review)
                    {
                        KungFuModel temp1 = GGDataBase.getInstanse().getKungFu(kungfuKey).ShallowCopy();
                        temp1.numberSoul = count;
                        UserModel.getInstance().addSoulKungfu(temp1);

                    }
                    if (count > 0)
                    {
                        KungfuSoulReward reward = new KungfuSoulReward();
                        reward.resKey = kungfuKey;
                        reward.count = count;
                        reward.numb_show = count;
                        lst.Add(reward);
                    }
                }
                else if (temp == (int)TYPE_REWARD.TROPHY)
                {
                    // Total-then-gained layout as for silver, with the total written to
                    // baseInfo.trophy.
                    int currTrophy = 0;
                    if (review)
                    {
                        currTrophy = (int)common[i];
                    }
                    else
                    {
                        UserModel.User.baseInfo.trophy = (int)common[i];
                        i++;
                        currTrophy = (int)common[i];
                    }
                    // A zero or negative trophy change is still listed while the active Unity
                    // scene is named PvpScene. In any other scene only a positive change is
                    // listed.
                    if (currTrophy > 0 || SceneManager.GetActiveScene().name.Equals("PvpScene"))
                    {
                        TrophyReward reward = new TrophyReward();
                        reward.trophy = currTrophy;
                        reward.numb_show = currTrophy;
                        lst.Add(reward);
                    }
                }
                else if (temp == (int)TYPE_REWARD.EXP)
                {
                   
                    Debug.Log("exxp");
                    // Review layout is [EXP, gained]. The applied layout is [EXP, totalExp,
                    // gained, level], so the new level is the last value read.
                    long exp = 0;
                    if (review)
                    {
                        exp = common[i];
                    }
                    else
                    {
                        UserModel.User.baseInfo.exp = common[i];
                        i++;
                        exp = common[i];
                        i++;
                        // The level is compared before and after it is overwritten. Only a rise
                        // instantiates the LevelUp effect prefab under the popup canvas; an equal
                        // or lower level shows nothing.
                        int levelBefore = UserModel.User.baseInfo.level;
                        UserModel.User.baseInfo.level = (int)common[i];
                        if(levelBefore < UserModel.User.baseInfo.level)
                        {
                            Util.createPrefabWithParent("Prefabs/EffectGame/LevelUp", Util.CanvasPopupPanel);
                        }
                    }
                    if (exp > 0)
                    {
                        ExpReward reward = new ExpReward();
                        reward.exp = exp;
                        reward.numb_show = exp;
                        lst.Add(reward);
                    }
                }
                else if (temp == (int)TYPE_REWARD.COPHU)
                {
                    // The payload is key, level, attack and healthy, with an instance id in front
                    // only in the applied form. Attack and healthy are not written to the stored
                    // model. They go into the reward's point list, attack at index 0 and healthy
                    // at index 1.
                    int id = 0;
                    if (!review)
                    {
                        id = (int)common[i];
                        i++;
                    }
                    int key = (int)common[i]; i++;
                    int level = (int)common[i]; i++;
                    int attack = (int)common[i]; i++;
                    int healthy = (int)common[i]; 
                    if (!review)
                    {
                        CoPhuModel cophu = GGDataBase.DB.getCophu(key).ShallowCopy();
                        cophu.level = level;
                        cophu.id = id;
                        UserModel.getInstance().addCophu(cophu);
                    }
                    CophuReward reward = new CophuReward();
                    reward.id = id;
                    reward.resKey = key;
                    reward.level = level;
                    reward.numb_show = level;
                    reward.point.Clear();
                    reward.point.Add(attack);
                    reward.point.Add(healthy);
                    
                    lst.Add(reward);
                }
                else if (temp == (int)TYPE_REWARD.CLAN_DONATED)
                {
                    // Total-then-gained layout, with the total going to UserModel.currClanDonated
                    // instead of baseInfo.
                    int donated = 0;
                    if (review)
                    {
                        donated = (int)common[i];
                    }
                    else
                    {
                        UserModel.getInstance().currClanDonated = (int)common[i];
                        i++;
                        donated = (int)common[i];
                    }
                    if (donated > 0)
                    {
                        ClanDonatedReward reward = new ClanDonatedReward();
                        reward.clanDonated= donated;
                        reward.numb_show = donated;
                        lst.Add(reward);
                    }
                }
                else if (temp == (int)TYPE_REWARD.STRENGTH)
                {
                    // Applied layout is [STRENGTH, current, gained, cooldown], where the cooldown
                    // long is turned into a TimeStruct by an explicit cast. The review layout is
                    // [STRENGTH, gained].
                    int strength = 0;
                    if (review)
                    {
                        strength = (int)common[i];
                    }
                    else
                    {
                        UserModel.getInstance().baseInfo.strength = (int)common[i];
                        i++;
                        strength = (int)common[i];
                        i++;
                        UserModel.getInstance().baseInfo.strengthCD = (TimeStruct)common[i];
                    }
                    if (strength > 0)
                    {
                        StrengthReward reward = new StrengthReward();
                        reward.strength = strength;
                        reward.numb_show = strength;
                        lst.Add(reward);
                    }
                }
                else if (temp == (int)TYPE_REWARD.STONE)
                {
                    // id and level come first in both modes. Review then has only the gained
                    // count, while the applied form has the player's new stone total followed by
                    // the gained count. The id serves as the dataStone index, the reward's id and
                    // its resKey.
                    int id = 0;
                    int level = 0;
                    id = (int)common[i];
                    i++;
                    level = (int)common[i];
                    i++;
                    
                    int stoneNumb = 0;
                    if (review)
                    {
                        stoneNumb = (int)common[i];
                    }
                    else
                    {                        
                        StoneModel stone = (StoneModel)GGDataBase.DB.dataStone[id].ShallowCopy();
                        stone.level = level;                                                
                        stone.numbStone = (int)common[i];
                        i++;
                        stoneNumb = (int)common[i];                        
                        UserModel.getInstance().addStone(stone);
                    }
                    if (stoneNumb > 0)
                    {
                        StoneReward reward = new StoneReward();
                        reward.id = id;
                        reward.resKey = id;
                        reward.stoneNumb = stoneNumb;
                        reward.numb_show = stoneNumb;
                        reward.level = level;
                        lst.Add(reward);
                    }
                }
                else if (temp == (int)TYPE_REWARD.STONE_SOUL)
                {
                    // Same layout as STONE, with the total going to numbStoneSoul and the copy to
                    // addStoneSoul.
                    int id = 0;
                    int level = 0;
                    id = (int)common[i];
                    i++;                                        
                    level = (int)common[i];
                    i++;                                        

                    int stoneNumb = 0;
                    if (review)
                    {
                        stoneNumb = (int)common[i];
                    }
                    else
                    {                        
                        StoneModel stone = (StoneModel)GGDataBase.DB.dataStone[id].ShallowCopy();
                        stone.level = level;                        
                        stone.numbStoneSoul = (int)common[i];
                        i++;
                        stoneNumb = (int)common[i];
                        
                        UserModel.getInstance().addStoneSoul(stone);
                    }
                    if (stoneNumb > 0)
                    {
                        StoneSoulReward reward = new StoneSoulReward();
                        reward.id = id;
                        reward.resKey = id;
                        reward.stoneNumb = stoneNumb;
                        reward.numb_show = stoneNumb;
                        reward.level = level;
                        lst.Add(reward);
                    }
                }
                else if (temp == (int)TYPE_REWARD.HERO_EXP)
                {
                    // heroKey comes first in both modes. The applied form then carries the hero's
                    // level and exp, written onto a copy of the dataHero entry for addExpHero,
                    // followed by the gained exp that the reward shows.
                    int heroKey = 0;
                    int levelExist = 0;
                    int expExist = 0;
                    heroKey = (int)common[i];
                    i++;
                    int heroExp = 0;
                    if (review)
                    {
                        heroExp = (int)common[i];
                    }
                    else
                    {
                        HeroModel stone = GGDataBase.DB.dataHero[heroKey].ShallowCopy();
                        levelExist = (int)common[i];
                        i++;
                        expExist = (int)common[i];
                        i++;
                        heroExp = (int)common[i];
                        stone.level_hero = levelExist;
                        stone.exp_hero = expExist;

                        UserModel.getInstance().addExpHero(stone);
                    }
                    if (heroExp > 0)
                    {
                        HeroExpReward reward = new HeroExpReward();
                        reward.id = heroKey;
                        reward.exp = heroExp;
                        reward.numb_show = heroExp;                        
                        lst.Add(reward);
                    }
                }
                else if (temp == (int)TYPE_REWARD.THU_AN)
                {
                    // Layout is [THU_AN, numb] in both modes, and no player state is written. The
                    // reward's id and resKey are the fixed value 50, not read from the stream.
                    int heroKey = 50;                   
                    int numb = 0;                    
                    numb = (int)common[i];                    
                    
                    if(numb >0)
                    {
                        ThuAnReward reward = new ThuAnReward();
                        reward.id = heroKey;
                        reward.resKey = heroKey;
                        reward.numb = numb;
                        reward.numb_show = numb;
                        lst.Add(reward);
                    }
                }
                else if (temp == (int)TYPE_REWARD.HORSE_SOUL)
                {
                    // Applied layout is [HORSE_SOUL, horseKey, soulTotal, gained]; review drops
                    // the total. The copied horse is tagged TYPE_HORSE before addHorseSoul, and
                    // the listed reward counts the gained amount.
                    int heroKey = 0;                                        
                    heroKey = (int)common[i];
                    i++;
                    int heroExp = 0;
                    if (!review)
                    {                        
                        HorseModel stone = (HorseModel)GGDataBase.getInstanse().getHorse(heroKey).ShallowCopy();
                        stone.creatorType = (int)type_card.TYPE_HORSE;
                        stone.numberSoul = (int)common[i];                        
                        i++;
                        heroExp = (int)common[i];                        
                        UserModel.getInstance().addHorseSoul(stone);
                        
                    }else
                    {
                        heroExp = (int)common[i];
                    }
                    if (heroExp > 0)
                    {
                        HorseSouldReward reward = new HorseSouldReward();
                        reward.resKey = heroKey;
                        reward.count = heroExp;
                        reward.numb_show = heroExp;
                        lst.Add(reward);
                    }
                }
                else if (temp == (int)TYPE_REWARD.MATERIAL)
                {
                    // typeMaterial and materialKey lead in both modes. In the applied form, the
                    // four handled sub-types (horse food, horse equip, scroll and scroll fragment)
                    // each put the player's new total before the gained count. Any other sub-type,
                    // TYPE_USED_ITEM included, has no total slot, so its record is one value
                    // shorter.
                    int typeMaterial = 0;
                    int materialKey = 0;

                    
                    typeMaterial = (int)common[i];
                    i++;
                    materialKey = (int)common[i];
                    i++;                    
                    int numb = 0;
                    if (!review)
                    {
                        if (typeMaterial == MaterialReward.TYPE_HORSE_FOOD)
                        {
                            HorseFoodModel stone = (HorseFoodModel)GGDataBase.DB.horseFood[materialKey].ShallowCopy();
                            stone.number = (int)common[i];
                            i++;
                            UserModel.getInstance().addHorseFood(stone);
                        }
                        else if (typeMaterial == MaterialReward.TYPE_HORSE_EQUIP)
                        {
                            HorseEquipModel stone = (HorseEquipModel)GGDataBase.DB.horseEquip[materialKey].ShallowCopy();
                            stone.number = (int)common[i];
                            i++;
                            UserModel.getInstance().addHorseEquip(stone);
                        }else if (typeMaterial == MaterialReward.TYPE_SCROLL)
                        {
                            ScrollModel scroll = (ScrollModel)GGDataBase.DB.getScroll(materialKey).ShallowCopy();
                            scroll.m_Number = (int)common[i];
                            i++;
                            UserModel.getInstance().setScrollModel(scroll);
                        }
                        else if (typeMaterial == MaterialReward.TYPE_SCROLL_FRAGMENT)
                        {
                            ScrollFragmentModel model = (ScrollFragmentModel)GGDataBase.DB.getScrollFragment(materialKey).ShallowCopy();
                            model.m_Number = (int)common[i];
                            i++;
                            UserModel.getInstance().setScrollModelFragment(model);
                        }
                        // After any total slot has been consumed, this reads the gained count that
                        // the reward shows.
                        numb = (int)common[i];
                       
                    }
                    else
                    {
                        numb = (int)common[i];
                    }
                    if (numb > 0)
                    {
                        MaterialReward reward = new MaterialReward();
                        reward.resKey = materialKey;
                        reward.count = numb;
                        reward.typeMaterial = typeMaterial;
                        reward.numb_show = numb;
                        lst.Add(reward);
                    }
                }
                else if (temp == (int)TYPE_REWARD.USED_ITEM)
                {
                    // Layout is [USED_ITEM, key, count] in both modes. Nothing is written to the
                    // player, and the result reuses ItemUseReward, so it is listed the same way as
                    // ITEM_USE.
                    int keyMaterial = (int)common[i];
                    i++;
                    int numb = (int)common[i];
                    if(numb >0)
                    {
                        ItemUseReward reward = new ItemUseReward();
                        reward.id = keyMaterial;
                        reward.resKey = keyMaterial;
                        reward.count = numb;
                        reward.numb_show = numb;
                        lst.Add(reward);
                    }                    
                }
                else if (temp == (int)TYPE_REWARD.AVATAR)
                {
                   
                    // Layout is [AVATAR, key], a single payload value. A key missing from
                    // dataAvatar still gives an avatar: a bare AvatarModel carrying only that id.
                    // The reward is listed unconditionally.
                    int keyMaterial = (int)common[i];
                   
                    if (!review)
                    {
                        AvatarModel ava;
                        if(GGDataBase.DB.dataAvatar.ContainsKey(keyMaterial))
                        {
                            ava = GGDataBase.DB.dataAvatar[keyMaterial].ShallowCopy();
                        }else
                        {
                            ava = new AvatarModel();
                            ava.idAvatar = keyMaterial;
                        }
                        // If Add throws, the outer catch ends the whole parse, so later records
                        // are neither applied nor listed.
                        UserModel.getInstance().listAvatar.Add(ava.idAvatar, ava);
                    }
                    AvatarReward reward = new AvatarReward();
                    reward.id = keyMaterial;
                    reward.resKey = keyMaterial;
                    lst.Add(reward);
                }
                else if (temp == (int)TYPE_REWARD.SKIN_SOUL)
                {
                    // Applied layout is [SKIN_SOUL, skinKey, soulTotal, gained]; review drops the
                    // total. After the copy is stored, UserModel's getAllSkinSoul flag is cleared.
                    int skinKey = 0;
                    skinKey = (int)common[i];
                    i++;
                    int numb = 0;
                    if (!review)
                    {
                        SkinModel stone = (SkinModel)GGDataBase.getInstanse().getSkin(skinKey).ShallowCopy();
                        stone.creatorType = (int)type_card.TYPE_SKIN_SOUL;
                        stone.number = (int)common[i];
                        Debug.Log("NUMBER: " + stone.number);
                        i++;
                        numb = (int)common[i];
                        UserModel.getInstance().addSkinSoul(stone);
                        UserModel.getInstance().getAllSkinSoul = false;
                    }
                    else
                    {
                        numb = (int)common[i];
                    }
                    if (numb > 0)
                    {
                        SkinSoulReward reward = new SkinSoulReward();
                        reward.id = skinKey;
                        reward.resKey = skinKey;
                        reward.count = numb;
                        reward.numb_show = numb;
                        lst.Add(reward);
                    }
                }
            }
        }
        catch (Exception e)
        {

        }
        // Rewards appear in stream order, minus the records that the per-type amount checks left
        // out.
        return lst;
    }
    /// <summary>
    /// Returns the display name for a TYPE_REWARD code and template key, plus the material sub-type
    /// when the code is MATERIAL. Gold, silver and exp use fixed literal strings; every other name
    /// comes from a GGDataBase template. An unmatched type, a TYPE_USED_ITEM or unknown material
    /// sub-type, or any exception gives an empty string, because each branch assigns name only as
    /// its last step.
    /// </summary>
    public static string ParseNameReward(int type, int reskey,int typeMaterial = -1)
    {
        string name = string.Empty;
        try
        {
            if (type == (int)TYPE_REWARD.GEM)
            {
                GemModel temp = GGDataBase.getInstanse().getGem(reskey).ShallowCopy();
                name = temp.name;
            }
            else if (type == (int)TYPE_REWARD.ITEM)
            {
                ItemModel temp = GGDataBase.getInstanse().getItem(reskey).ShallowCopy();
                name = temp.name;
            }
            else if (type == (int)TYPE_REWARD.ITEM_USE)
            {
                // ITEM_USE and USED_ITEM read the name from a new ItemUseModel filled by
                // updateData, not from a template copy.
                ItemUseModel temp = new ItemUseModel();
                temp.updateData(reskey);
                name = temp.name;
            }
            else if (type == (int)TYPE_REWARD.KUNGFU || type == (int)TYPE_REWARD.KUNGFU_SOUL)
            {
                KungFuModel temp = (KungFuModel)GGDataBase.getInstanse().getKungFu(reskey).ShallowCopy();
                name = temp.name;
            }
            else if (type == (int)TYPE_REWARD.HERO_SOUL || type == (int)TYPE_REWARD.HERO)
            {
                HeroModel temp = (HeroModel)GGDataBase.getInstanse().getHero(reskey).ShallowCopy();
                name = temp.name;
            }
            else if (type == (int)TYPE_REWARD.COPHU)
            {
                CoPhuModel temp = (CoPhuModel)GGDataBase.getInstanse().getCophu(reskey).ShallowCopy();
                name = temp.name;
            }
            else if (type == (int)TYPE_REWARD.HORSE_SOUL || type == (int)TYPE_REWARD.HORSE)
            {
                HorseModel temp = (HorseModel)GGDataBase.getInstanse().getHorse(reskey).ShallowCopy();
                name = temp.name;
            }
            else if (type == (int)TYPE_REWARD.MATERIAL)
            {
                if (typeMaterial == MaterialReward.TYPE_HORSE_EQUIP)
                {
                    HorseEquipModel temp = (HorseEquipModel)GGDataBase.getInstanse().horseEquip[reskey].ShallowCopy();
                    name = temp.name;
                }
                else if (typeMaterial == MaterialReward.TYPE_HORSE_FOOD)
                {
                    HorseFoodModel temp = (HorseFoodModel)GGDataBase.getInstanse().horseFood[reskey].ShallowCopy();
                    name = temp.name;
                }
                else if (typeMaterial == MaterialReward.TYPE_USED_ITEM)
                {

                }
                else if (typeMaterial == MaterialReward.TYPE_SCROLL)
                {
                    name = GGDataBase.DB.getScroll(reskey).name;
                }
                else if (typeMaterial == MaterialReward.TYPE_SCROLL_FRAGMENT)
                {
                    name = GGDataBase.DB.getScrollFragment(reskey).name;
                }
            }
            else if (type == (int)TYPE_REWARD.GOLD)
            {
                name = "Vàng";
            }
            else if (type == (int)TYPE_REWARD.SILVER)
            {
                name = "Bạc";
            }
            else if (type == (int)TYPE_REWARD.EXP)
            {
                name = "Kinh nghiệm";
            }
            else if (type == (int)TYPE_REWARD.USED_ITEM)
            {
                ItemUseModel temp = new ItemUseModel();
                temp.updateData(reskey);
                name = temp.name;
            }

        }
        catch (Exception e)
        {

        }
        return name;
    }
    /// <summary>
    /// Uses the same lookups as ParseNameReward but returns the description. The result is empty
    /// for gold, silver, exp, unmatched types or any exception.
    /// </summary>
    public static string ParseDescReward(int type, int reskey,int typeMaterial = -1)
    {
        string desc = string.Empty;
        try
        {
            if (type == (int)TYPE_REWARD.GEM)
            {
                GemModel temp = GGDataBase.getInstanse().getGem(reskey).ShallowCopy();
                desc = temp.desc;
            }
            else if (type == (int)TYPE_REWARD.ITEM)
            {
                ItemModel temp = GGDataBase.getInstanse().getItem(reskey).ShallowCopy();
                desc = temp.desc;
            }
            else if (type == (int)TYPE_REWARD.ITEM_USE)
            {
                ItemUseModel temp = new ItemUseModel();
                temp.updateData(reskey);
                // For an ItemUseModel of class OHTER, the stored desc is itself JSON, and only its
                // tempo_shop value is returned. If parsing throws, the catch leaves the result
                // empty.
                if (temp.classId == (int)ItemUseModel.TYPE.OHTER)
                {
                    string content = temp.desc;
                    JSONNode jsonNode = SimpleJSON.JSON.Parse(content);
                    desc = jsonNode["tempo_shop"].Value;
                }
                else
                {
                    desc = temp.desc;
                }
            }
            else if (type == (int)TYPE_REWARD.KUNGFU || type == (int)TYPE_REWARD.KUNGFU_SOUL)
            {
                KungFuModel temp = GGDataBase.getInstanse().getKungFu(reskey).ShallowCopy();
                desc = temp.desc;
            }
            else if (type == (int)TYPE_REWARD.HERO_SOUL || type == (int)TYPE_REWARD.HERO)
            {
                HeroModel temp = GGDataBase.getInstanse().getHero(reskey).ShallowCopy();
                desc = temp.desc;
            }
            else if (type == (int)TYPE_REWARD.COPHU)
            {
                CoPhuModel temp = (CoPhuModel)GGDataBase.getInstanse().getCophu(reskey).ShallowCopy();
                desc = temp.desc;
            }
            else if (type == (int)TYPE_REWARD.HORSE_SOUL || type == (int)TYPE_REWARD.HORSE)
            {
                HorseModel temp = (HorseModel)GGDataBase.getInstanse().getHorse(reskey).ShallowCopy();
                // HORSE and HORSE_SOUL share one template but read different fields: desc and
                // desc_horse_soul.
                if (type == (int)TYPE_REWARD.HORSE)
                {
                    desc = temp.desc;
                }
                else
                {
                    desc = temp.desc_horse_soul;
                }
            }
            else if (type == (int)TYPE_REWARD.MATERIAL)
            {
                if (typeMaterial == MaterialReward.TYPE_HORSE_EQUIP)
                {
                    HorseEquipModel temp = (HorseEquipModel)GGDataBase.getInstanse().horseEquip[reskey].ShallowCopy();
                    desc = temp.desc;
                }
                else if (typeMaterial == MaterialReward.TYPE_HORSE_FOOD)
                {
                    HorseFoodModel temp = (HorseFoodModel)GGDataBase.getInstanse().horseFood[reskey].ShallowCopy();
                    desc = temp.desc;
                }
                else if (typeMaterial == MaterialReward.TYPE_USED_ITEM)
                {
                }
                else if (typeMaterial == MaterialReward.TYPE_SCROLL)
                {
                    desc = GGDataBase.DB.getScroll(reskey).desc;
                }
                else if (typeMaterial == MaterialReward.TYPE_SCROLL_FRAGMENT)
                {
                    desc = GGDataBase.DB.getScrollFragment(reskey).desc;
                }
            }
            else if (type == (int)TYPE_REWARD.USED_ITEM)
            {
                ItemUseModel temp = new ItemUseModel();
                temp.updateData(reskey);
                // Same JSON unwrapping as the ITEM_USE branch above.
                if (temp.classId == (int)ItemUseModel.TYPE.OHTER)
                {
                    string content = temp.desc;
                    JSONNode jsonNode = SimpleJSON.JSON.Parse(content);
                    desc = jsonNode["tempo_shop"].Value;
                }
                else
                {
                    desc = temp.desc;
                }
            }
        }
        catch (Exception e)
        {

        }
        return desc;
    }
    /// <summary>
    /// Parses the battle result's aLong with review false, so every reward is applied to the
    /// player. It then removes GoldReward entries whose numb_show is not positive from the returned
    /// list.
    /// </summary>
    public static List<RewardModel> ParseBattleResult(CommonVector common)
    {
       
        List<RewardModel> lst = parseListReward(common.aLong, false);
        for(int i= 0;i <lst.Count;i++)
        {
            if (lst[i].creatorType == (int)type_card.TYPE_GOLD && lst[i].numb_show <= 0)
            {
                lst.RemoveAt(i);
            }
        }
        return lst;
    }
}

/// <summary>
/// Built from both ITEM_USE and USED_ITEM records. count and numb_show hold the same quantity, and
/// id equals resKey.
/// </summary>
public class ItemUseReward : RewardModel
{
    public int count;
    public ItemUseReward()
    {
        this.creatorType = (int)type_card.TYPE_ITEM_CODE;

    }
}
/// <summary>
/// level holds the gem level and is copied into numb_show. resKey is the template key.
/// </summary>
public class GemReward : RewardModel
{
    public int level;    
    public GemReward()
    {
        this.creatorType = (int)type_card.TYPE_GEM;
    }
}
/// <summary>
/// level is at least 1 when built by parseListReward, because smaller levels are raised.
/// </summary>
public class ItemReward : RewardModel
{
    public int level;    
    public ItemReward()
    {
        this.creatorType = (int)type_card.TYPE_ITEM;
    }
}
/// <summary>
/// exp is a long because it is read straight from the stream without narrowing.
/// </summary>
public class ExpReward : RewardModel
{
    public long exp;
    public ExpReward()
    {
        this.creatorType = (int)type_card.TYPE_EXP;
    }
}
public class SilverReward : RewardModel
{
    public long silver;    
    public SilverReward()
    {
        this.creatorType = (int)type_card.TYPE_SILVER;
    }
    /// <summary>
    /// Packs the reward as a two-element array of the TYPE_SILVER type_card code and the amount.
    /// For example, 200 silver gives {TYPE_SILVER, 200}.
    /// </summary>
    public long[] convertBonus()
    {
        long[] convertedData = new long[2];
        convertedData[0] = (int)type_card.TYPE_SILVER;        
        convertedData[1] = silver;       
        return convertedData;
    }
}

/// <summary>
/// ParseBattleResult identifies these entries by their TYPE_GOLD creatorType.
/// </summary>
public class GoldReward : RewardModel
{
    public long gold;    
    public GoldReward()
    {
        this.creatorType = (int)type_card.TYPE_GOLD;
    }
}
public class StarReward : RewardModel
{
    public int star;    
    public StarReward()
    {
        this.creatorType = (int)type_card.TYPE_STAR;
    }
}

public class TrophyReward : RewardModel
{
    public int trophy;    
    public TrophyReward()
    {
        this.creatorType = (int)type_card.TYPE_TROPHY;
    }
    /// <summary>
    /// Same two-slot packing as SilverReward.convertBonus, using TYPE_TROPHY and the trophy change.
    /// A negative change listed in PvpScene stays negative here.
    /// </summary>
    public long[] convertBonus()
    {
        long[] convertedData = new long[2];
        convertedData[0] = (int)type_card.TYPE_TROPHY;
        convertedData[1] = trophy;
        return convertedData;
    }
}

public class ClanDonatedReward : RewardModel
{
    public int clanDonated;
    public ClanDonatedReward()
    {
        this.creatorType = (int)type_card.TYPE_CLAN_DONATED;
    }
}

/// <summary>
/// count is the gained soul amount that the parser also puts into numb_show.
/// </summary>
public class HeroSouldReward : RewardModel
{
    public int count;
    public HeroSouldReward()
    {
        this.creatorType = (int)type_card.TYPE_HERO_SOUL;
    }
}
/// <summary>
/// Not built by parseListReward. It only tags creatorType as TYPE_HERO_FULL.
/// </summary>
public class HeroReward : RewardModel
{
    public HeroReward()
    {
        this.creatorType = (int)type_card.TYPE_HERO_FULL;
    }
}

public class KungfuReward : RewardModel
{
    public int level;
    public KungfuReward()
    {
        this.creatorType = (int)type_card.TYPE_KUNGFU;
    }
}

public class KungfuSoulReward : RewardModel
{
    public int count;
    
    public KungfuSoulReward()
    {
        this.creatorType = (int)type_card.TYPE_KUNGFU_SOUL;
    }
}

public class CophuReward : RewardModel
{
    public int level;
    /// <summary>
    /// parseListReward fills this with attack and then healthy; it is empty until then.
    /// </summary>
    public List<int> point = new List<int>();
    public CophuReward()
    {
        this.creatorType = (int)type_card.TYPE_COPHU;
    }
}

/// <summary>
/// Tagged with the type_card code TYPE_STEP_ATK.
/// </summary>
public class StrengthReward : RewardModel
{
    public int strength;
    public StrengthReward()
    {
        this.creatorType = (int)type_card.TYPE_STEP_ATK;
    }
}

public class StoneReward : RewardModel
{
    public int level;
    /// <summary>
    /// The gained stone count, not the player's new total.
    /// </summary>
    public int stoneNumb;
    public StoneReward()
    {
        this.creatorType = (int)type_card.TYPE_STONE;
    }
}

public class StoneSoulReward : RewardModel
{
    public int level;
    /// <summary>
    /// The gained soul count, not the player's new numbStoneSoul.
    /// </summary>
    public int stoneNumb;
    public StoneSoulReward()
    {
        this.creatorType = (int)type_card.TYPE_STONE_SOUL;
    }
}

public class HeroExpReward : RewardModel
{
    /// <summary>
    /// Gained hero exp. id holds the hero template key.
    /// </summary>
    public int exp;
    public HeroExpReward()
    {
        this.creatorType = (int)type_card.TYPE_HERO_EXP;
    }
}

public class ThuAnReward : RewardModel
{
    public int numb;
    public ThuAnReward()
    {
        this.creatorType = (int)type_card.TYPE_THU_AN;
    }
}
/// <summary>
/// Tagged TYPE_HORSE, the same code the parser gives the stored horse. count is the gained soul
/// amount.
/// </summary>
public class HorseSouldReward : RewardModel
{   
    public int count;

    public HorseSouldReward()
    {
        this.creatorType = (int)type_card.TYPE_HORSE;
    }
}

public class MaterialReward : RewardModel
{    
    /// <summary>
    /// Sub-type codes read from the typeMaterial slot of MATERIAL records. The parser keeps the
    /// code on the reward's inherited typeMaterial, and the name and description lookups branch on
    /// it.
    /// </summary>
    public const int TYPE_USED_ITEM = 0;   
    public const int TYPE_HORSE_FOOD = 1;
    public const int TYPE_HORSE_EQUIP = 2;    
    public const int TYPE_SCROLL = 3;
    public const int TYPE_SCROLL_FRAGMENT = 4;
    
    public int count;
    

    public MaterialReward()
    {
        this.creatorType = (int)type_card.TYPE_MATERIAL;
    }
}


public class AvatarReward : RewardModel
{
    /// <summary>
    /// Sets no creatorType, so the value comes from Creator.
    /// </summary>
    public AvatarReward()
    {
    }
}

public class SkinSoulReward : RewardModel
{
    /// <summary>
    /// Gained skin-soul count, also used as numb_show.
    /// </summary>
    public int count;

    public SkinSoulReward()
    {
        this.creatorType = (int)type_card.TYPE_SKIN_SOUL;
    }
}
