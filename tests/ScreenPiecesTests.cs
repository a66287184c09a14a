// Screens, popups and screen pieces opened the way their callers open them, after a login
// through the game's own code, with the data or the stand-in server's answer the caller hands them
// (answers in stubs/Servers/data/game).
using System.Linq;
using melrano;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;
using static Tests.TestGame;

namespace Tests
{
    public class ScreenPiecesTests
    {
        [Fact]
        public void BagListsItsItemsAndAHeroCardShowsTheCalledHeroes()
        {
            LogInToHome();
            OpenScene("ItemUseScene");
            ItemUseScene scene = Object.FindObjectOfType<ItemUseScene>();
            Until(() => UserModel.User.getAllItemUse && Object.FindObjectsOfType<ItemUse>().Length > 0);
            ItemUse chest = Object.FindObjectsOfType<ItemUse>().First(cell => cell.mItem.id == 1);
            Assert.Equal("Hòm Vàng", TextOf(chest, "m_TextName"));
            Assert.Equal("x2", TextOf(chest, "m_TextCount"));
            // The stone list (230.json) holds four pieces of Đá Thủy level 1; they stay when the list is
            // asked for again, as after a fusion.
            Assert.Equal(4, UserModel.User.getStoneSoul(3, 1).numbStoneSoul);
            UserModel.User.getAllStone = false;
            scene.fillData();
            Until(() => UserModel.User.getAllStone);
            Assert.Equal(4, UserModel.User.getStoneSoul(3, 1).numbStoneSoul);

            // The bag's hero cards (310.json); their use-ten button (361.json): the answer names a hero and ten souls of another.
            scene.useItemX10(UserModel.User.getItemUse(ItemUseModel.HERO_CARD));
            PopupListHeroCallScript popup = null;
            Until(() => (popup = Object.FindObjectOfType<PopupListHeroCallScript>()) != null);
            CardHeroItemScript[] cards = popup.GetComponentsInChildren<CardHeroItemScript>();
            Assert.Equal(new[] { "Pháp Sư", "Thiết Vệ" }, cards.Select(c => TextOf(c, "m_TextName")));
            NoExceptions();
        }

        [Fact]
        public void LentHeroIsAskedForAndShownWithItsLender()
        {
            // player2 logs in as a member of clan 7 (player2/100.json), so the login asks for the support
            // cooldown (410.json: 600 s); a clan member lent it hero 4 (pushed with its home status, player2/147.json).
            LogInToHome("player2", "secret2");
            Assert.Equal(7, UserModel.User.userClan.clanId);
            Until(() => UserModel.User.heroSupport.timeCD > 0);
            Assert.InRange(UserModel.User.heroSupport.timeCD.Time, 590, 600);
            Confirm("Bạn đã nhận được tướng hộ trợ <color=red>Thần Xạ</color> từ <color=red>Bang Chu</color>");
            Object.FindObjectOfType<HSHeroesScript>().onSpClick();
            PopupSpHeroInfoScript popup = null;
            Until(() => (popup = Object.FindObjectOfType<PopupSpHeroInfoScript>()) != null);
            Assert.Equal("Bang Chu", TextOf(popup, "m_TextOwner"));
            Assert.Equal("Thần Xạ", TextOf(popup, "m_TextName"));
            Assert.Equal("400", TextOf(popup, "m_TextAtk"));
            Assert.Equal("1500", TextOf(popup, "m_TextHp"));
            NoExceptions();
        }

        [Fact]
        public void EmptyTeamSlotOffersTheHeroesOutsideTheTeam()
        {
            LogInToHome();
            HSHeroesScript heroes = Object.FindObjectOfType<HSHeroesScript>();
            HeroEquipScript slot = Field<HeroEquipScript[]>(heroes, "m_HeroEquip")[0];
            // The slot's add button; the hero list is asked for first.
            slot.onAddClickCB(4);
            PopupListHeroScript popup = null;
            Until(() => (popup = Object.FindObjectOfType<PopupListHeroScript>()) != null);
            string[] names = popup.GetComponentsInChildren<CardHeroItemScript>().Select(c => TextOf(c, "m_TextName")).ToArray();
            // Heroes 3, 4 and 7 to 15 (220.json) are outside the team; the list puts the higher stars first.
            Assert.Equal(new[] { "Thiết Vệ", "Thạch Vệ", "Độc Sư", "Bá Vương", "Liệt Cung", "Thần Xạ", "Hắc Đao", "Phi Tiễn", "Song Kiếm", "Kim Cương", "Băng Cơ" }, names);
            NoExceptions();
        }

        [Fact]
        public void HorseTabBreaksThroughAndReplacesTheHeroesHorse()
        {
            LogInToHome();
            // The horse tab opens from level 50.
            UserModel.User.baseInfo.level = 50;
            PopupHeroEquip equip = OpenEquipScene(5);
            PressTab(Field<Transform>(equip, "m_TfTabGroup"), PopupHeroEquip.TAB_NGUA);
            HEHorseScript panel = Field<HEHorseScript>(equip, "m_HEHorse");
            // Hero 5 rides horse 3 (204.json) at level 10 with star 0 (330.json): the action breaks
            // through, with the souls and equipment the level asks for.
            Assert.Equal("Đột Phá", TextOf(panel, "txtActionBtn"));
            panel.nuoiHorse();
            PopupDotphaHorse breakthrough = Object.FindObjectOfType<PopupDotphaHorse>();
            Assert.Equal("3/10", TextOf(breakthrough, "m_TextSoul"));
            Assert.Equal("Yên Ngựa x2\n", TextOf(breakthrough, "m_TextEquip"));
            breakthrough.onClose();

            // Replace offers the other horses.
            panel.onReplaceClick();
            PopupListHorse list = Object.FindObjectOfType<PopupListHorse>();
            Assert.Equal(new[] { "Hắc Mã +1 - Cấp 2" }, CellTexts(Field<VerticalPoolGroup>(list, "m_VPool")));
            RunFrames(2);
            NoExceptions();
        }
            [Fact]
        public void CorruptionTabShowsTheHerosPowerAndSkills()
        {
            LogInToHome();
            PopupHeroEquip equip = OpenEquipScene();
            // The corruption tab opens for a hero of five stars (hero 1).
            equip.tabOnClick(PopupHeroEquip.TAB_EVIL);
            HEMahoaScript mahoa = Field<HEMahoaScript>(equip, "m_HEMahoa");
            Assert.Equal(1, mahoa.heroNow.id);
            mahoa.boiduongClick();
            HeroUpPowerPopupScript popup = Object.FindObjectOfType<HeroUpPowerPopupScript>();
            Assert.Equal("Kiếm Khách", TextOf(popup, "m_TextName"));
            Assert.Equal("461", TextOf(popup, "m_TextLucChien"));
            Assert.Equal("Công: 350\nThủ: 90\nMáu: 1200", TextOf(popup, "m_TextStat"));
            // Its skills' levels (204.json).
            Assert.Equal("Ma Công: 0/10\nMa Bạo: 0/10\nMa Nộ: 0/10\nMa Thủ: 2/10\nMa Huyết: 0/10\nMa Né: 0/10\n", TextOf(popup, "m_TextSkill"));
            NoExceptions();
        }

        [Fact]
        public void CallingAHorseFromItsSoulsShowsItThenListsIt()
        {
            LogInToHome();
            OpenScene("ItemUseScene");
            ItemUseScene scene = Object.FindObjectOfType<ItemUseScene>();
            Until(() => UserModel.User.getAllItemUse);
            // The bag's entry for the answered souls of horse 2; the answer leaves no souls.
            scene.useItem(UserModel.User.getHorseSoul(2));
            EffectCallHorse effect = null;
            Until(() => (effect = Object.FindObjectOfType<EffectCallHorse>()) != null);
            Assert.NotNull(Field<Image>(effect, "m_ImgHorse").sprite);
            Assert.Equal(1, UserModel.User.getHorse(2).level);
            Assert.Equal(0, UserModel.User.getHorseSoul(2).numberSoul);
            // After its time the effect is gone.
            Until(() => Object.FindObjectOfType<EffectCallHorse>() == null, 5);
            NoExceptions();
        }
            [Fact]
        public void SortScreenSwapsTwoHeroesAndSendsTheOrderOnLeaving()
        {
            LogInToHome();
            Object.FindObjectOfType<MenuBottomScript>().onSortHeroCardScene();
            Until(() => SceneManager.GetActiveScene().name == "SortHeroCard" && !Field<bool>(Game.Instance.netControl, "isChangeScene"));
            // The screen's controller, found the way NetController finds it.
            SortCardScene scene = GameObject.Find("Script").GetComponent<SortCardScene>();
            RunFrames(2);
            // The answered line-up holds slots 1 to 3; the card of the empty slot 0 is hidden.
            HeroModel first = UserModel.User.getHeroBattle(1);
            HeroModel second = UserModel.User.getHeroBattle(2);
            Assert.False(scene.m_LstCard[0].gameObject.activeSelf);
            Assert.Equal(first.id, scene.m_LstCard[1].heroId);
            Assert.Equal(second.id, scene.m_LstCard[2].heroId);
            Assert.NotNull(scene.m_LstCard[1].imgHero.sprite);

            scene.m_LstCard[1].onClick();
            scene.m_LstCard[2].onClick();
            Assert.Equal(second.id, scene.m_LstCard[1].heroId);
            Assert.Equal(first.id, scene.m_LstCard[2].heroId);
            Assert.True(scene.sorted);

            // Leaving sends the order; the scene asked for opens once the server has taken it.
            Object.FindObjectOfType<MenuBottomScript>().onHomeSceneClick();
            Until(() => SceneManager.GetActiveScene().name == "HomeScene");
            Assert.Contains("request action= 203", TestGame.Log.ToString());
            Assert.Equal(2, first.slotNumber);
            NoExceptions();
        }
            [Fact]
        public void GiftBoxShowsEachAnsweredRewardWithItsName()
        {
            LogInToHome();
            // The home's gift check (21.json) answers one gift waiting.
            Object.FindObjectOfType<HomeScene>().onGifBox();
            PopupGif popup = null;
            Until(() => (popup = Object.FindObjectOfType<PopupGif>()) != null);
            Assert.Equal("Quà tặng", popup.title.text);
            ItemGif[] cells = popup.GetComponentsInChildren<ItemGif>();
            Assert.Equal(new[] { "Bạc", "Vàng" }, cells.Select(c => TextOf(c, "name")));
            Assert.Equal(new[] { "1.000", "50" }, cells.Select(c => TextOf(c, "number")));
            Assert.True(Field<Text>(cells[0], "name").gameObject.activeSelf);
            Assert.Equal(0, UserModel.User.newBonus);
            NoExceptions();
        }

        [Fact]
        public void DailyQuestsShowTheirRewardsWithoutNotes()
        {
            LogInToHome();
            Object.FindObjectOfType<HomeScene>().onAchievementClick();
            ItemQuestController[] quests = null;
            Until(() => (quests = Object.FindObjectsOfType<ItemQuestController>().Where(q => q.gameObject.activeInHierarchy && q.name.EndsWith("(Clone)")).ToArray()).Length == 2);
            // Each answered quest (1860) gives one reward: quest 1 silver, quest 90 gold.
            Assert.Equal(new[] { "Bạc", "Vàng" }, quests.OrderBy(q => Field<QuestModel>(q, "mQuest").idItem)
                .Select(q => string.Join(",", Field<Transform>(q, "m_TfReward").GetComponentsInChildren<ItemRewardMission>().Select(r => TextOf(r, "name")))));
            Assert.All(quests.SelectMany(q => Field<Transform>(q, "m_TfReward").GetComponentsInChildren<ItemRewardMission>()),
                r => Assert.False(Field<Text>(r, "m_TextNote").gameObject.activeSelf));
            NoExceptions();
        }
            [Fact]
        public void AmuletMakerListsTheMaterialsAndShowsItsHelp()
        {
            LogInToHome();
            OpenScene("ItemUseScene");
            ItemUseScene scene = Object.FindObjectOfType<ItemUseScene>();
            Until(() => UserModel.User.getAllItemUse);
            // The bag's amulet materials (ids 33 to 41, 310.json: 3 of 33, 4 of 34, 2 of 36...); the player taps 34.
            scene.useItem(UserModel.User.getItemUse(34));
            PopupMakeCophu popup = Object.FindObjectOfType<PopupMakeCophu>();
            // Entries go 33, 36, 39, 34, 37...: the tapped one is the fourth, and is chosen.
            Assert.Equal(new[] { "3", "2", "9", "4", "7" }, popup.lstCophu.Select(c => TextOf(c, "m_TextCount")));
            Assert.Equal(new[] { false, false, false, true, false }, popup.lstCophu.Select(c => Field<GameObject>(c, "m_GoSelected").activeSelf));
            Assert.Equal("Phù Kim", popup.lAmuletName.text);

            popup.lstCophu[0].onAllClick();
            Assert.Equal(new[] { true, false, false, false, false }, popup.lstCophu.Select(c => Field<GameObject>(c, "m_GoSelected").activeSelf));

            popup.help();
            PopupHelp help = Object.FindObjectOfType<PopupHelp>();
            Assert.Equal("CỔ PHÙ", TextOf(help, "m_TextTitle"));
            Assert.StartsWith("-Soái Phù", TextOf(help, "m_TextContent"));
            NoExceptions();
        }
    }
}
