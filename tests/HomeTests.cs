// The home screen after login: the user from the login answer on screen, the home's start requests
// answered (stubs/Servers/data/game), and each place a home button leads to.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Object = UnityEngine.Object;
using static Tests.TestGame;

namespace Tests
{
    public class HomeTests
    {
        private static T Find<T>() where T : Object
        {
            // Returns the first active object of type T that Unity finds, or null when none is
            // loaded, so it also serves as an "is it open" check.
            return Object.FindObjectOfType<T>();
        }

        [Fact]
        public void HomeShowsTheLoggedInUserAndHandlesItsStartAnswers()
        {
            LogInToHome();
            // The extra frames let the home's start requests be sent and answered before their
            // results are read.
            RunFrames(150);

            UserInforScript info = Find<UserInforScript>();
            Assert.Equal("player1", info.name.text);
            Assert.Equal("40", info.level.text);
            Assert.Equal("500", info.gold.text);
            Assert.Equal("20000", info.silver.text);
            Assert.Equal("150", info.burst.text);
            // Experience shows as the current amount over the amount the code shows as the next
            // threshold, 80000 of 82000.
            Assert.Equal("80000/82000", info.exp.text);
            // The strength's maximum comes from the VIP status (122) pushed with the login.
            Assert.Equal("60/100", info.attack.text);
            Assert.Equal("120", Find<HomeScene>().labelTrophy.text);
            // getHeroBattle(true) gives heroes whose ids are compared in order, so a change in
            // order fails as well.
            Assert.Equal(new[] { 1, 2, 5, 6 }, UserModel.User.getHeroBattle(true).Select(hero => hero.id));
            // The start answers: badges, the lists the home asks for, the recovery popup.
            Assert.True(UserModel.User.m_IsnoteThuan && UserModel.User.m_IsnoteHoatdong);
            Assert.True(UserModel.User.showLuckySpin && UserModel.User.showQuest7Day && UserModel.User.showCommission);
            Assert.Equal(1, UserModel.User.newBonus);
            Assert.Equal(2, UserModel.User.dataCophu.Count);
            Assert.NotNull(Find<PopupListMessage>());
            Assert.NotNull(Find<PopupLookBack>());
            Assert.Empty(TestGame.Exceptions());
        }

        /// <summary>
        /// Presses one home button (its handler, as the button calls it) at home and runs frames
        /// until the place it leads to is open; a place that does not open or throws is a fault.
        /// </summary>
        private static void Open(List<string> faults, string place, Action click, Func<bool> opened)
        {
            // Each press starts from home: after a press that switched scenes, home is loaded
            // again and given 30 frames to settle before the next button is looked up.
            if (SceneManager.GetActiveScene().name != "HomeScene")
            {
                Game.Instance.netControl.loadScene("HomeScene", false);
                Until(() => Find<HomeScene>() != null);
                RunFrames(30);
            }
            // Counting the exceptions first means only those thrown after this press are blamed on
            // its place.
            int before = TestGame.Exceptions().Length;
            click();
            // Waits up to 10 for the place to open, then runs 30 more frames so exceptions thrown
            // while it finishes opening are still caught.
            bool open = TestGame.RunUntil(opened, 10);
            RunFrames(30);
            string[] thrown = TestGame.Exceptions().Skip(before).ToArray();
            if (!open || thrown.Length > 0)
                faults.Add(place + (open ? "" : " did not open") + string.Concat(thrown.Distinct().Select(e => "; " + e)));
        }

        private static Func<bool> Scene(string name)
        {
            // Builds the opened check for a place that is a scene, compared by the active scene's
            // name.
            return () => SceneManager.GetActiveScene().name == name;
        }

        private static Func<bool> Shown<T>() where T : Object
        {
            // Builds the opened check for a place that is a popup, true once any object of type T
            // is loaded.
            return () => Find<T>() != null;
        }

        [Fact]
        public void EachPlaceFromHomeOpens()
        {
            LogInToHome();
            // Faults are gathered rather than asserted one at a time, so every place is tried and
            // the one assertion at the end lists all that failed.
            List<string> faults = new List<string>();
            // The trophy and gift box checks also wait for their answers: a rank silver total of
            // 20000, and silver 20000 plus the gift's 1000, giving 21000.
            Open(faults, "trophy", () => Find<HomeScene>().onTrophyClick(), () => Find<PopupTroPhyInfor>() != null && UserModel.User.totalSilverRank == 20000);
            Open(faults, "gift box", () => Find<HomeScene>().onGifBox(), () => Find<PopupGif>() != null && UserModel.User.baseInfo.silver == 21000);
            Open(faults, "shield", () => Find<HomeScene>().ShieldOnClick(), Shown<PopupShield>());
            Open(faults, "events", () => Find<HomeScene>().EventClick(), Shown<PopupGameEvents>());
            Open(faults, "play time", () => Find<HomeScene>().GameRateClick(), Shown<PopupTimeInGame>());
            Open(faults, "lucky spin", () => Find<HomeScene>().LuckySpinClick(), Shown<PopupLuckySpin>());
            Open(faults, "commission", () => Find<HomeScene>().CommissionClick(), Shown<PopupCommission>());
            Open(faults, "user info", () => Find<MenuTopScript>().onShowInfoDetail(), Shown<PopupUserInforNew>());
            Open(faults, "vip store", () => Find<MenuTopScript>().onShowVipBenefit(), Shown<PopupBenifetStoreIAP>());
            Open(faults, "user info (old)", () => Find<UserInforScript>().showInfor(), Shown<PopupUserInfor>());
            // The VIP popup is found by its instance name, which Unity gives a clone as "(Clone)"
            // after the prefab name, rather than by a component type.
            Open(faults, "vip", () => Find<UserInforScript>().showVip(), () => GameObject.Find("PopupVip(Clone)") != null);
            Open(faults, "chat", () => Find<BottomFloatMenuScript>().onChatClick(), Shown<PopupChatControl>());
            Open(faults, "clan", () => Find<MenuCenterController>().ClanClick(), Scene("ClanScene"));
            Open(faults, "achievements", () => Find<HomeScene>().onAchievementClick(), Scene("AchievementScene"));
            Open(faults, "quest 7 days", () => Find<HomeScene>().Quest7DaysClick(), Scene("Quest7Dayscene"));
            Open(faults, "world map", () => Find<MenuBottomScript>().onWorldMapClick(), Scene("WorldMapScene"));
            Open(faults, "sort heroes", () => Find<MenuBottomScript>().onSortHeroCardScene(), Scene("SortHeroCard"));
            Open(faults, "pvp", () => Find<MenuBottomScript>().pvpBtnClicked(), Scene("PvpScene"));
            Open(faults, "equipment", () => Find<MenuCenterController>().EquipClick(), Scene("InventoryScene"));
            Open(faults, "mini games", () => Find<MenuCenterController>().miniGameClick(), Scene("MiniGameScene"));
            Open(faults, "battleground", () => Find<MenuCenterController>().battleground(), Scene("BattlegroundScene"));
            Open(faults, "army camp", () => Find<MenuCenterController>().QuanDoanhClick(), Scene("QuanDoanhScene"));
            Open(faults, "shop", () => Find<MenuCenterController>().ShopClick(), Scene("ShopScene"));
            Open(faults, "rank", () => Find<MenuCenterController>().RankClick(), Scene("RankScene"));
            Open(faults, "inbox", () => Find<BottomFloatMenuScript>().onInbox(), Scene("InboxScene"));
            Open(faults, "item bag", () => Find<BottomFloatMenuScript>().onButtonTuiDo(), Scene("ItemUseScene"));
            Open(faults, "hero cards", () => Find<BottomFloatMenuScript>().onCardHeroClick(), Scene("CardHeroScene"));
            Open(faults, "settings", () => Find<BottomFloatMenuScript>().onSettingClick(), Scene("SettingScene"));
            Assert.True(faults.Count == 0, string.Join("\n", faults));
        }
    }
}
