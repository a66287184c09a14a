// The hero, equipment, inventory and item-use screens: each opened the way its caller opens it
// after a login through the game's own code, its main action sent to the stand-in game server
// (answers in stubs/Servers/data/game) and the answer applied to the user's model.
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Object = UnityEngine.Object;
using static Tests.TestGame;

namespace Tests
{
    public class HeroTests
    {
        [Fact]
        public void FirstHeroScreenRefusesConfirmWithoutHeroOrName()
        {
            LogIn("newplayer", "secret3", "BasicHeroScene");
            BasicHeroScene scene = Object.FindObjectOfType<BasicHeroScene>();
            BasicHeroScript[] heroes = Field<BasicHeroScript[]>(scene, "m_Heroes");
            RunFrames(2);

            scene.onConfirm();
            Assert.True(Toasted("Bạn hãy chọn tướng đầu tiên!"));
            heroes[0].onClick();
            // A name made only of tags is empty once they are stripped.
            Field<UnityEngine.UI.InputField>(scene, "m_IfName").text = "<b></b>";
            scene.onConfirm();
            Assert.True(Toasted("Bạn hãy nhập tên!"));
            RunFrames(30);
            Assert.Equal("BasicHeroScene", SceneManager.GetActiveScene().name);
            Assert.Empty(TestGame.Exceptions());
        }

        /// <summary>EquipScene for hero 1, which asks for the hero again and fills its slots; tab pressed in its tab bar.</summary>
        private static void EquipSlotsOfHero1(int tab)
        {
            PopupHeroEquip equip = OpenEquipScene();
            Until(() => Field<HeroModel>(Object.FindObjectOfType<HESlotEquipScript>(), "hero")?.id == 1);
            PressTab(Field<Transform>(equip, "m_TfTabGroup"), tab);
        }

        [Fact]
        public void EquipSceneEquipsAnItemOnTheHero()
        {
            LogIn();
            EquipSlotsOfHero1(PopupHeroEquip.TAB_ITEM);
            // Hero 1's first slot holds item 103: its tap opens the item's popup, whose change button
            // opens the item list (asked for); the player picks 101.
            Slots<ItemEquipScript>()[0].GetComponentInChildren<ItemUIScript>().onBaseClick();
            Object.FindObjectOfType<PopupUpItem>().onChangeClick();
            PickItem(101);
            Until(() => UserModel.User.getHero(1).atk == 420);
            HeroModel hero = UserModel.User.getHero(1);
            Assert.Equal(101, hero.listItems[0].id);
            Assert.Equal(1, UserModel.User.getItem(101).idHero);
            Assert.Equal(0, UserModel.User.getItem(103).idHero);
            Assert.Equal(1300, hero.hp);
            Assert.Empty(TestGame.Exceptions());
        }

        [Fact]
        public void EquipSceneSacrificeTabStaysOpen()
        {
            LogIn();
            EquipSlotsOfHero1(PopupHeroEquip.TAB_SACRIFICE);
            RunFrames(5);
            Assert.Equal(PopupHeroEquip.TAB_SACRIFICE, Field<int>(Object.FindObjectOfType<PopupHeroEquip>(), "idTabNow"));
        }

        [Fact]
        public void EquipSceneEquipsAGemOnTheHero()
        {
            LogIn();
            EquipSlotsOfHero1(PopupHeroEquip.TAB_GEM);
            // Hero 1's second gem slot holds 202: its tap opens the gem's info, whose change button
            // opens the gem list (asked for); the player picks 203.
            Slots<GemEquipScript>()[1].onClick();
            Object.FindObjectOfType<PopupGemInfor>().changeGem();
            PickGem(203);
            Until(() => UserModel.User.getHero(1).atk == 360);
            HeroModel hero = UserModel.User.getHero(1);
            Assert.Equal(203, hero.listGems[1].id);
            Assert.Equal(1, UserModel.User.getGem(203).idHero);
            Assert.Equal(0, UserModel.User.getGem(202).idHero);
            Assert.Empty(TestGame.Exceptions());
        }

        [Fact]
        public void GemUpgradeSpendsTheChosenGemAndSilver()
        {
            LogIn();
            EquipSlotsOfHero1(PopupHeroEquip.TAB_GEM);
            // The worn gem's tap opens its info popup, then its upgrade button.
            Slots<GemEquipScript>()[0].onClick();
            Object.FindObjectOfType<PopupGemInfor>().upgradeGem();
            PopupGemUpgrade popup = null;
            Until(() => (popup = Object.FindObjectOfType<PopupGemUpgrade>()) != null && popup.listGemUp.Any(gem => gem.id == 203));

            popup.collectGem();
            Assert.True(Toasted("Chưa có ngọc nguyên liệu hợp thành!"));
            popup.addGem(UserModel.User.getGem(203));
            popup.collectGem();
            Until(() => UserModel.User.getGem(201).level == 2);
            Assert.Equal(2, UserModel.User.getHero(1).listGems[0].level);
            Assert.False(UserModel.User.dataGem.ContainsKey(203));
            Assert.Equal(19800, UserModel.User.baseInfo.silver);
            RunFrames(60);
            Assert.Empty(TestGame.Exceptions());
        }

        [Fact]
        public void UpgradeHeroScreenShowsTheStarsAndRefusesUnmetMaterials()
        {
            LogIn();
            UserModel.User.currentHeroId = 2;
            OpenScene("UpgradeHeroScene");
            UpgradeHeroScene scene = Object.FindObjectOfType<UpgradeHeroScene>();
            // Hero list, soul list, then the material need of the hero (stand-in answer 256).
            Until(() => scene.slotHeros[1].heroId == 4 && scene.slotHeros[0].isDone);
            Assert.Equal("Tiến hóa", scene.labelButton.text);
            Assert.Equal(3, scene.slotHeros[0].heroId);
            Assert.True(scene.slotHeros[0].isDone);
            Assert.True(scene.slotHeros[1].isDone);
            Assert.False(scene.slotHeros[2].isDone);
            scene.onHeroUpgrade();
            Assert.True(Toasted("Bạn chưa đủ thành phần nâng cấp"));
            Assert.Empty(TestGame.Exceptions());
        }

        [Fact]
        public void UpgradeHeroSpendsTheChosenSoulsAndRaisesTheStar()
        {
            TestGame.LogInToHome();
            UserModel.User.currentHeroId = 2;
            OpenScene("UpgradeHeroScene");
            UpgradeHeroScene scene = Object.FindObjectOfType<UpgradeHeroScene>();
            Until(() => scene.slotHeros[1].heroId == 4 && scene.slotHeros[0].isDone);
            // The chosen soul: the picker offers the souls of the answered class (hero 4's).
            scene.chooseHeroList();
            PickHero(4);
            Assert.True(scene.slotHeros[2].isDone);
            scene.onHeroUpgrade();
            Until(() => UserModel.User.getHero(2).star == 2);
            Assert.True(Toasted("Nâng cấp tướng thành công"));
            // Each soul slot spends 10 souls; hero 3 fills two slots.
            Assert.Equal(12 - 2 * 10, UserModel.User.getHeroSoul(3).soul);
            Assert.Empty(TestGame.Exceptions());
        }

        [Fact]
        public void InventoryListsTheAnsweredItemsAndUpgradesOneWithSilver()
        {
            LogIn();
            InventorySceneControll inventory = OpenInventory();
            Assert.Equal(new[] { 101, 102, 103, 104, 105 }, inventory.viewListItem.GetComponentsInChildren<ItemInventory>().Select(cell => Field<Creator>(cell, "mItem").id).OrderBy(id => id));
            ItemModel sword = UserModel.User.getItem(101);
            // The cost of the next level: the quality's price in silver_upgrade_item times the level.
            Assert.Equal(200 * 3, sword.silver);

            PopupUpItem popup = PopupUpItem.showYourSelf(sword).GetComponent<PopupUpItem>();
            popup.onUpgradeClick(1);
            Until(() => sword.level == 4);
            Assert.Equal(19400, UserModel.User.baseInfo.silver);
            Assert.Equal(200 * 4, sword.silver);
            Assert.True(Toasted("Nâng cấp thành công"));
            Assert.Empty(TestGame.Exceptions());
        }

        [Fact]
        public void ItemUpgradeIsRefusedWithoutEnoughSilver()
        {
            LogIn();
            OpenInventory();
            UserModel.User.baseInfo.silver = 100;
            ItemModel sword = UserModel.User.getItem(101);
            PopupUpItem.showYourSelf(sword).GetComponent<PopupUpItem>().onUpgradeClick(1);
            Assert.True(Toasted("Không đủ bạc"));
            RunFrames(30);
            Assert.Equal(3, sword.level);
            Assert.DoesNotContain("▲ request action= 303", TestGame.Log.ToString());
            Assert.Empty(TestGame.Exceptions());
        }

        [Fact]
        public void TransferScreenPicksSenderAndReceiverAndNeedsTheTransferItem()
        {
            LogIn();
            // The item-use screen's transfer item opens the transfer screen.
            Chuyenhon_Scene.isNew = 0;
            OpenScene("ChuyenhonScene");
            Chuyenhon_Scene scene = Object.FindObjectOfType<Chuyenhon_Scene>();
            RunFrames(2);

            // The full hero list is asked for first; the picker leaves out battle heroes and
            // heroes below two stars.
            scene.selectSender();
            PickHero(3);
            Assert.DoesNotContain(Object.FindObjectsOfType<CardHeroItemScript>(), c => c.mHero.id == 4 || c.mHero.isBattle);
            Assert.Equal(3, UserModel.User.currentSenderId);
            Assert.Equal("Thiết Vệ", scene.sendername.text);
            scene.selectReceiver();
            PickHero(4);
            Until(() => scene.labelPercent.text == "70%");

            // Without the transfer item nothing is sent.
            scene.sendData();
            Assert.True(Toasted("Bạn đã hết vật phẩm truyền công!"));
            RunFrames(10);
            Assert.DoesNotContain("▲ request action= 241", TestGame.Log.ToString());
            Assert.True(UserModel.User.hasHero(3));
            Assert.Empty(TestGame.Exceptions());
        }
    }
}
