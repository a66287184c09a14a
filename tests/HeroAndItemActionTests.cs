// The hero and item jobs that send an action, each from a login through the game's own code: the
// player's press sends the action, the stand-in game server answers from stubs/Servers/data/game
// (the answer named in each test), and the screen shows the result.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Tests.TestGame;
using Object = UnityEngine.Object;

namespace Tests
{
    public class HeroAndItemActionTests
    {
        /// <summary>Opens the bag from the game's own scene load and waits for its lists.</summary>
        private static ItemUseScene OpenBag()
        {
            OpenScene("ItemUseScene");
            ItemUseScene scene = Object.FindObjectOfType<ItemUseScene>();
            // The bag asks twice on opening; each answer replaces the list.
            Until(() => UserModel.User.getAllItemUse && Answered(XConstant.ITEM_TUIDO));
            return scene;
        }

        [Fact]
        public void HeroInfoReplacesTheShownHeroInTheTeam()
        {
            LogInToHome();
            PopupHeroEquip equip = OpenEquipScene();
            equip.onBtnClick("replace");
            PickHero(3);
            // The answered hero 3 takes hero 1's place, line-up number 1; hero 1's equipment is taken off.
            Until(() => UserModel.User.getHero(3).isBattle);
            Assert.Equal(1, UserModel.User.getHero(3).slotNumber);
            Assert.DoesNotContain(UserModel.User.getHero(1).listItems, item => item != null && item.id > 0);
            // The screen asks for hero 3's record (204.json: level 3, 50 exp) and shows it in hero 1's stead.
            HEExpLevel level = Field<HEExpLevel>(equip, "m_Exp_Level");
            Until(() => TextOf(level, "m_Level") == "Lv. 3");
            Assert.Equal("Thiết Vệ", TextOf(Field<HEIdolScript>(equip, "m_HEIdol"), "m_TxtName"));
            Assert.Equal("50/600", TextOf(level, "m_TxtExp"));
            // Its stat panel shows crit, dodge, accuracy and block too.
            HEParamScript param = Field<HEParamScript>(equip, "m_HEParam");
            HeroModel hero = UserModel.User.getHero(3);
            Assert.Equal(new[] { hero.crit, hero.flee, hero.accurate, hero.block }.Select(v => v.ToString()),
                new[] { "m_TxtBaoKich", "m_TxtNeTranh", "m_TxtChinhXac", "m_TxtPhongBao" }.Select(f => TextOf(param, f)));
            NoExceptions();
        }

        [Fact]
        public void HeroWearsASkinAndTheBagCallsOne()
        {
            LogInToHome();
            // The home asked for the skin list (159.json: hero 1's skin 1, not worn), so the hero
            // screen's first visit has it.
            PopupHeroEquip equip = OpenEquipScene();
            // The costume button opens the skin's card.
            equip.UseTrangbi();
            HECardTrangphucScript card = null;
            Until(() => (card = Object.FindObjectOfType<HECardTrangphucScript>()) != null);
            Assert.Equal("Kiếm Khách Áo Trắng", card.m_TxtnameTrangphuc.text);
            Assert.False(card.m_ImgUsing.activeSelf);
            // Wearing it: the answer (160.json) gives three days of use; the card closes.
            card.clickBtnXemTrangphuc();
            Until(() => card == null);
            Assert.Equal(1, UserModel.User.getHero(1).idSkin);
            Assert.Equal(1, UserModel.User.getSkinHero(1).indexUsed);
            Assert.Equal(259200, UserModel.User.getSkinHero(1).expired);

            // The bag's skin souls (162.json: skin 1 x3); calling skin 1 leaves 2 (161.json) and shows it.
            ItemUseScene bag = OpenBag();
            Until(() => UserModel.User.getAllSkinSoul);
            // Its cell shows the skin's own name and the pieces' count.
            Until(() => Object.FindObjectsOfType<ItemUse>().Any(c => TextOf(c, "m_TextName") == "Kiếm Khách Áo Trắng" && TextOf(c, "m_TextCount") == "x3"));
            bag.useItem(UserModel.User.getSkinSoul(1));
            PopUpCallSkin called = null;
            Until(() => (called = Object.FindObjectOfType<PopUpCallSkin>()) != null);
            Assert.Equal("<color='yellow'>Kiếm Khách Áo Trắng</color>", called.labelName.text);
            Assert.Equal(2, UserModel.User.getSkinSoul(1).number);
            NoExceptions();
        }

        [Fact]
        public void ExpPotionRaisesTheHerosLevel()
        {
            LogInToHome();
            PopupHeroEquip equip = OpenEquipScene();
            // The hero tab shows the level bar and its potion button.
            equip.tabOnClick(PopupHeroEquip.TAB_TUONG);
            Field<HEExpLevel>(equip, "m_Exp_Level").clickUpgardeExp();
            PopupExpUpgrade popup = Object.FindObjectOfType<PopupExpUpgrade>();
            // The bag's potions (310.json: 4, 2 and 1); the small one is chosen, a tap uses one.
            Until(() => popup.m_number1.text == "4");
            Assert.Equal("Lv. 5", popup.m_level.text);
            // The hero bar beside it shows the hero's level too, not the player's 6.
            Assert.Equal("Lv. 5", TextOf(Field<HEExpLevel>(equip, "m_Exp_Level"), "m_Level"));
            popup.clickExpNho();
            // The answer (348.json): potions left 3, 2, 1, level 6 with 150 exp; the bar is the
            // hero's next level's 2100.
            Until(() => popup.m_level.text == "Lv. 6");
            Assert.Equal("3", popup.m_number1.text);
            Assert.Equal("150/2100", popup.m_Exp.text);
            // The answer pushes the hero's record (204), so the screen's refresh keeps the level.
            Until(() => Answered(XConstant.HERO_FULL_INFO));
            Assert.Equal(6, UserModel.User.getHero(1).level_hero);
            // Ten at once (349.json): no small potion left, level 8 with 300 exp.
            popup.upgradeX10();
            Until(() => popup.m_level.text == "Lv. 8" && Answered(XConstant.HERO_FULL_INFO));
            Assert.Equal("0", popup.m_number1.text);
            Assert.Equal(8, UserModel.User.getHero(1).level_hero);
            NoExceptions();
        }

        [Fact]
        public void CorruptionSkillUpgradeRaisesTheSkillLevel()
        {
            LogInToHome();
            // Hero 1 has five stars, so the corruption tab opens.
            PopupHeroEquip equip = OpenEquipScene();
            equip.tabOnClick(PopupHeroEquip.TAB_EVIL);
            Until(() => Answered(XConstant.HERO_FULL_INFO) && Answered(XConstant.STONE_SLOT_STATUS));
            // Hero 1 has three corruption points and its first attack skill at level 0 (204.json);
            // the tap on the tab's first skill cell opens the skill.
            Field<MahoaItemScript[]>(Field<HEMahoaScript>(equip, "m_HEMahoa"), "m_MHAtk")[0].onShowSkill();
            PopupMahoaInfo popup = Object.FindObjectOfType<PopupMahoaInfo>();
            Assert.Equal("Ma Công cấp 0", TextOf(popup, "m_TxtName"));
            popup.onBtnClick("upgrade");
            // The server pushes the hero's info after the upgrade (217.json): two points left.
            Until(() => TextOf(popup, "m_TxtName") == "Ma Công cấp 1");
            Assert.True(Toasted("Nâng cấp thành công!"));
            Assert.Equal("Còn lại: <color=yellow>2</color>\nđiểm ma hóa.", TextOf(popup, "m_TxtPointLeft"));
            NoExceptions();
        }

        [Fact]
        public void CorruptionSpendsTheSoulsAndRaisesTheCorruptionLevel()
        {
            LogInToHome();
            UserModel.User.currentHeroId = 1;
            OpenScene("UpgradeHeroScene");
            UpgradeHeroScene scene = Object.FindObjectOfType<UpgradeHeroScene>();
            Until(() => scene.slotHeros[1].heroId == 4 && scene.slotHeros[0].isDone
                && Answered(XConstant.REQUEST_SOUL_MAHOA) && Answered(XConstant.HERO_FULL_INFO));
            // Hero 1 at five stars: the button is corruption, which asks first.
            Assert.Equal("Ma hóa", scene.labelButton.text);
            scene.mahoaHero();
            Confirm("Bạn có đồng ý ma hóa tướng.");
            // The answer (257.json): corruption level 1, 3 points, hero 3 left with 2 souls.
            Until(() => UserModel.User.getHero(1).starOver == 1);
            Assert.True(Toasted("Ma hóa thành công điểm ma hóa hiện tại 3 cấp hiện tại 1"));
            Assert.Equal(2, UserModel.User.getHeroSoul(3).soul);
            NoExceptions();
        }

        [Fact]
        public void HorseTabMountsAHorseAndFeedsIt()
        {
            LogInToHome();
            // The horse tab opens from level 50.
            UserModel.User.baseInfo.level = 50;
            PopupHeroEquip equip = OpenEquipScene();
            equip.tabOnClick(PopupHeroEquip.TAB_NGUA);
            HEHorseScript panel = Field<HEHorseScript>(equip, "m_HEHorse");
            // Hero 1 rides none: the list offers the answered horses (330.json); the player taps horse 1.
            ItemHorseView cell = null;
            Until(() => (cell = panel.listHorse.GetComponentsInChildren<ItemHorseView>().FirstOrDefault(c => c.nameHorse.text == "Hắc Mã")) != null);
            cell.ItemClick();
            Confirm("Bạn muốn sử dụng Hắc Mã cho Kiếm Khách?");
            // The answer (327.json) gives the hero's new stats; the panel shows the mounted horse.
            Until(() => UserModel.User.getHero(1).horse != null && Answered(XConstant.HERO_FULL_INFO));
            Assert.Equal(1, UserModel.User.getHero(1).horse.id);
            Assert.Equal(1, UserModel.User.getHorse(1).idHero);
            Assert.Equal("Hắc Mã<color=#60FF13> +1</color>", TextOf(panel, "m_TxtName"));
            Assert.Equal("Cấp độ: 2", TextOf(panel, "m_level"));
            Assert.Equal(1250, UserModel.User.getHero(1).hp);

            // Feeding: a tap on the first food feeds one; the answer (328.json) gives level 2 with 150
            // exp and the foods left.
            panel.nuoiHorse();
            PopupExpHorse feed = Object.FindObjectOfType<PopupExpHorse>();
            VerticalPoolGroup foods = Field<VerticalPoolGroup>(feed, "m_VPool");
            Field<System.Collections.Generic.List<GameObject>>(foods, "m_Cells")[0].GetComponent<Button>().onClick.Invoke();
            Until(() => TextOf(feed, "m_TextLevel") == "Cấp độ: 2 - 150" && Answered(XConstant.HERO_FULL_INFO));
            Assert.Equal(150, UserModel.User.getHero(1).horse.exp);
            Assert.Equal(new[] { "Cỏ Khô x4 (+100 kinh nghiệm)", "Đậu Xanh x1 (+500 kinh nghiệm)" }, Field<System.Collections.Generic.List<GameObject>>(foods, "m_Cells").Select(c => c.GetComponentInChildren<Text>().text));
            NoExceptions();
        }

        [Fact]
        public void KungfuUpgradeSpendsTheMaterialAndRaisesTheLevel()
        {
            LogInToHome();
            InventorySceneControll inventory = OpenInventory();
            // The kungfu tab asks for the list (316.json: 301 and 303 of kind 3, 302 of kind 4).
            RunFrames(2);
            PressTab(inventory.tabGroup, 5);
            Until(() => UserModel.User.getAllKungfu && Answered(XConstant.KUNGFU_LIST));
            // The tab stays (the screen reads it back from its swipe index each frame).
            RunFrames(2);
            Assert.Equal(5, InventorySceneControll.currTab);
            // The kungfu's info popup and its upgrade button; 303 is put in a material slot.
            PopupGemInfor.ShowYourself(UserModel.User.getKungFu(301), "InventoryScene").GetComponent<PopupGemInfor>().upgradeGem();
            PopupKungfuUpgrade popup = Object.FindObjectOfType<PopupKungfuUpgrade>();
            RunFrames(2);
            Assert.Equal("Cấp: 1", popup.labelLevel.text);
            popup.addKungFu(UserModel.User.getKungFu(303));
            popup.collectKungFu();
            // The answer (320.json): 19500 silver left, level 2.
            Until(() => popup.labelLevel.text == "Cấp: 2");
            Assert.True(Toasted("Thành công"));
            Assert.Null(UserModel.User.dataKungfu.Values.FirstOrDefault(k => k.id == 303));
            Assert.Equal(19500, UserModel.User.baseInfo.silver);
            NoExceptions();
        }

        [Fact]
        public void AmuletMakerMakesAnAmuletFromThreeMaterials()
        {
            LogInToHome();
            ItemUseScene bag = OpenBag();
            // Three of the material (310.json).
            bag.useItem(UserModel.User.getItemUse(ItemUseModel.ITEM_COPHU1));
            PopupMakeCophu popup = Object.FindObjectOfType<PopupMakeCophu>();
            // Making takes three (the amulet config pushed with the login, 340 in 100.json); the
            // answer (341.json) is amulet 501 of kind 1 with 6% and 5%, none of the material left.
            popup.make();
            Until(() => UserModel.User.dataCophu.ContainsKey(501));
            Assert.True(Toasted("Luyện chế phù thành công,hãy vào tab tướng để sử dụng!"));
            Assert.Equal(new[] { 6, 5 }, UserModel.User.getCophu(501).point);
            Assert.Equal(0, UserModel.User.getItemUse(ItemUseModel.ITEM_COPHU1).count);
            Assert.Equal("0", TextOf(popup.lstCophu[0], "m_TextCount"));
            Assert.NotNull(Object.FindObjectOfType<Popup_Ghep_Cophu>());
            NoExceptions();
        }

        [Fact]
        public void InventoryUpgradesAnAmuletAndDecomposesIt()
        {
            LogInToHome();
            InventorySceneControll inventory = OpenInventory();
            // The amulet tab with the defence filter lists amulet 101 (type 1: attack and defence),
            // not 102 (type 3: attack and crit).
            PressTab(inventory.tabGroup, 6);
            inventory.fillter.captionText.text = "Phòng thủ";
            inventory.fillterData();
            Until(() => inventory.viewListItem.GetComponentsInChildren<ItemInventory>().Select(cell => Field<Creator>(cell, "mItem").id).SequenceEqual(new[] { 101 }));
            // Amulet 101 (345.json) in its upgrade popup, as its info's upgrade button opens it: the
            // support price and the stones spent come from the amulet config (340).
            PopupUpgradeCophu.showYourSelf1(101);
            PopupUpgradeCophu upgrade = Object.FindObjectOfType<PopupUpgradeCophu>();
            Until(() => upgrade.lMaterialQty.text == "5");
            Assert.Equal("10", upgrade.lCheckbox.text);
            Assert.Equal("Tiêu tốn: 1", upgrade.lMaterialLoss.text);
            upgrade.upgrade();
            // The answer (343.json): success, 8% and 7%, 450 gold, four stones left.
            Until(() => upgrade.lType[0].text == "8%");
            Assert.Equal("7%", upgrade.lType[1].text);
            Assert.Equal("4", upgrade.lMaterialQty.text);
            Assert.Equal(450, UserModel.User.baseInfo.gold);
            Assert.True(Toasted("Nâng cấp thành công!"));

            // Decomposing it, as its info's decompose button asks: the answer (342.json) gives six stones.
            inventory.phanraCophu(101);
            Confirm("Phân rã sẽ làm bạn mất Cổ phù này, nhưng bạn sẽ thu được nguyên liệu cấp cao hơn. Bạn có chắc chắn không?");
            Until(() => !UserModel.User.dataCophu.ContainsKey(101));
            Assert.True(Toasted("Phân rã thành công!"));
            Assert.Equal(6, UserModel.User.getItemUse(42).count);
            NoExceptions();
        }

        [Fact]
        public void StoneButtonFindsItsMapsOrOpensItsFusion()
        {
            LogInToHome();
            PopupHeroEquip equip = OpenEquipScene();
            // Hero 1's stones (229.json) are of level 1; none is owned, so the button looks up the maps.
            Until(() => UserModel.User.getHero(1).listStone.Count == 4 && Answered(XConstant.STONE_SLOT_STATUS));
            // The hero tab shows the stones; the first is tapped.
            PressTab(Field<Transform>(equip, "m_TfTabGroup"), PopupHeroEquip.TAB_TUONG);
            Slots<StoneHeroEquipScript>()[0].onClick();
            PopupStoneUpgradeScript stone = Object.FindObjectOfType<PopupStoneUpgradeScript>();
            Assert.Equal("Nhận", stone.Action_btn.text);
            stone.upgradeGem();
            // The answer (235.json): map 1's missions 2 (open) and 5 (locked).
            PopupMapByStone maps = null;
            Until(() => (maps = Object.FindObjectOfType<PopupMapByStone>()) != null);
            Assert.Equal("Đá Kim cấp 1", maps.m_TxtnameStone.text);
            Assert.Equal("0/1", maps.m_TxtnumberStone.text);
            Assert.Equal(2, Field<System.Collections.Generic.List<object>>(maps, "adapter").Count);
            maps.close();
            stone.close();
            Until(() => stone == null);

            // Hero 2's stones (229.json) are of level 3, so one is fused: the answer (231.json) lists
            // a level 2 stone (3 of 5) and item 55 (4 of 10).
            // The player taps hero 2 in the screen's team row.
            Field<HeroEquipScript[]>(Field<HEInfoScript>(equip, "m_HEInfo"), "m_HeroEquip").First(h => h.idHero == 2).onHeroClickCB(2);
            Until(() => UserModel.User.getHero(2).listStone.Count == 4 && Answered(XConstant.STONE_SLOT_STATUS));
            Slots<StoneHeroEquipScript>()[1].onClick();
            stone = Object.FindObjectOfType<PopupStoneUpgradeScript>();
            Assert.Equal("Ghép", stone.Action_btn.text);
            stone.upgradeGem();
            PopupUpgradeSoulStone fusion = null;
            Until(() => (fusion = Object.FindObjectOfType<PopupUpgradeSoulStone>()) != null);
            Assert.Equal("Đá Mộc", fusion.name_Stone.text);
            Assert.Equal("Ghép từ đá cấp 2 và nguyên tố sắt.", fusion.desc_Stone.text);
            Assert.Equal("3/5", Field<Text>(fusion.item1, "m_TxtNum").text);
            // The fuse button: the answer (232.json) gives one stone, which the stone's button inlays.
            fusion.clickGhepManh();
            Until(() => stone.Action_btn.text == "Khảm");
            NoExceptions();
        }

        [Fact]
        public void BagCallsAHeroWithACardAndDrinksWine()
        {
            LogInToHome();
            ItemUseScene bag = OpenBag();
            // One of the three hero cards (310.json): the answer (312.json) is hero 4, already owned, turned into 10 souls.
            bag.useItem(UserModel.User.getItemUse(ItemUseModel.HERO_CARD));
            PopUpCallHero called = null;
            Until(() => (called = Object.FindObjectOfType<PopUpCallHero>()) != null);
            Assert.Equal("<color='yellow'>Thần Xạ</color>\n<size='20'><i>(Đã có tướng này, tướng sẽ chuyển thành 10 tàn hồn)</i></size>", called.labelName.text);
            Assert.Equal(2, UserModel.User.getItemUse(ItemUseModel.HERO_CARD).count);
            // Hero 4 had 6 souls (213.json).
            Assert.Equal(16, UserModel.User.getHeroSoul(4).soul);

            // Wine (310.json: 5 of item 8): the answer (314.json) sets the strength to 80.
            bag.useItem(UserModel.User.getItemUse(ItemUseModel.RUOU));
            Until(() => UserModel.User.baseInfo.strength == 80);
            Assert.True(Toasted("Uống rượu thành công"));
            Assert.Equal(4, UserModel.User.getItemUse(ItemUseModel.RUOU).count);
            NoExceptions();
        }

        [Fact]
        public void InventorySellsTheMarkedItem()
        {
            LogInToHome();
            InventorySceneControll inventory = OpenInventory();
            // The sell button enters sell mode; item 102 (sold for 40) is marked, and the second press sells.
            inventory.BuyOnClick();
            ItemInventory cell = inventory.viewListItem.GetComponentsInChildren<ItemInventory>().First(c => Field<Creator>(c, "mItem").id == 102);
            cell.toggle.isOn = true;
            cell.checkBoxSellSelected();
            inventory.BuyOnClick();
            // The answer (308.json) is the new silver, 20040.
            Until(() => UserModel.User.baseInfo.silver == 20040);
            Assert.Equal("Bán đồ thành công.\nBạn nhận được 40", Field<Text>(Object.FindObjectOfType<PopupConfirm>(), "m_TxtConfirm").text);
            Assert.False(UserModel.User.dataItem.ContainsKey(102));
            NoExceptions();
        }

        [Fact]
        public void ArmyCampThuAnTabShowsItsStatusAndUpgrades()
        {
            LogInToHome();
            Object.FindObjectOfType<MenuCenterController>().QuanDoanhClick();
            TabQuanDoanhScript tab = null;
            Until(() => (tab = Object.FindObjectsOfType<TabQuanDoanhScript>().FirstOrDefault(t => t.tabId == 2)) != null && !GGHttpRequest.getInstance().isLoading);
            tab.onClickUI();
            // The status answer (135.json): 5 marks held, level 2 of grade 1.
            ThuAnScript panel = null;
            Until(() => (panel = Object.FindObjectOfType<ThuAnScript>()) != null && TextOf(panel, "title_top") == "Phẩm 1 cấp 2");
            Assert.Equal("Cần: 5/5", TextOf(panel, "thuan"));
            // The upgrade (136.json) pushes the new status: level 3, no marks left.
            panel.upGrade();
            Until(() => TextOf(panel, "title_top") == "Phẩm 1 cấp 3");
            Assert.Equal("Cần: <color=red>0</color>/5", TextOf(panel, "thuan"));
            Assert.Equal("3/10", TextOf(panel, "lb_tyle"));
            NoExceptions();
        }

        [Fact]
        public void TransferItemMovesTheSendersPowerToTheReceiver()
        {
            LogInToHome();
            ItemUseScene bag = OpenBag();
            // The transfer item 72 (two in the bag, 310.json) opens the transfer screen.
            bag.useItem(UserModel.User.getItemUse(ItemUseModel.ITEM_TRUYEN_CONG));
            Chuyenhon_Scene scene = null;
            Until(() => (scene = Object.FindObjectOfType<Chuyenhon_Scene>()) != null && !Field<bool>(Game.Instance.netControl, "isChangeScene"));
            RunFrames(2);
            Assert.Equal("2", scene.labelQtyItem.text);
            scene.selectSender();
            PickHero(3);
            scene.selectReceiver();
            PickHero(4);
            scene.truyencong();
            Confirm("Truyền công sẽ làm bạn mất tướng nguyên liệu. Bạn có chắc chắn không?");
            // The answer (241.json): done, the receiver at 3 stars, one item left; the sender is spent.
            Until(() => !UserModel.User.hasHero(3));
            Assert.Equal(3, UserModel.User.getHero(4).star);
            Assert.Equal("1", scene.labelQtyItem.text);
            Assert.Equal(1, UserModel.User.getItemUse(ItemUseModel.ITEM_TRUYEN_CONG).count);
            NoExceptions();
        }

        [Fact]
        public void GoldenItemIsExchangedForTokens()
        {
            LogInToHome();
            // The equipment screen loads the player's items; a golden (quality 5) sword is among them.
            OpenInventory();
            ItemUseScene bag = OpenBag();
            bag.useItem(UserModel.User.getItemUse(ItemUseModel.ITEM_HOANGKIM_THE));
            PopupDoiMllScript popup = Object.FindObjectOfType<PopupDoiMllScript>();
            Assert.Equal("2", popup.labelQtyItem.text);
            // The picker offers the golden item; its pick asks what it gives (2029.json: 20 tokens).
            popup.selectSender();
            PickItem(105);
            Until(() => popup.label_Hon.text == "Mll: 20");
            Assert.Equal("Hoàng Kim Kiếm", popup.sendername.text);
            // The exchange (2030.json): one card left.
            popup.phanRaHK();
            Confirm("Thu hồi mộc long lệnh sẽ làm bạn mất đồ hoàng kim nguyên liệu. Bạn có chắc chắn không?");
            Until(() => popup.labelQtyItem.text == "1");
            Assert.Equal("Mll:--", popup.label_Hon.text);
            NoExceptions();
        }

        [Fact]
        public void GemIsExchangedForAnotherType()
        {
            LogInToHome();
            ItemUseScene bag = OpenBag();
            bag.useItem(UserModel.User.getItemUse(ItemUseModel.ITEM_DOINGOC));
            PopupDoiNgocScript popup = Object.FindObjectOfType<PopupDoiNgocScript>();
            Assert.Equal("1", popup.labelQtyItem.text);
            // The gem picker asks for the gem list; the player picks gem 202 (type 2, level 1).
            popup.selectSender();
            PickGem(202);
            Assert.Equal("Lam Ngọc", popup.name.text);
            // The type picker lists the six other types, 1 and 3 to 7, in its six cells; the player picks type 7.
            popup.selectReceiver();
            PopupListGemChangeScript types = Object.FindObjectOfType<PopupListGemChangeScript>();
            Assert.Equal(new[] { "Hồng Ngọc", "Lục Ngọc", "Hoàng Ngọc", "Tử Ngọc", "Bạch Ngọc", "Hắc Ngọc" }, types.lstGem.Select(g => g.name.text));
            types.lstGem[5].gemClick();
            Assert.Equal("Hắc Ngọc", popup.name1.text);
            popup.Doingoc();
            Confirm("Đổi ngọc sẽ mất thẻ đổi ngọc và thay đổi thuộc tính ngọc. Bạn có chắc chắn không?");
            // The answer (2032.json): no card left.
            Until(() => popup.labelQtyItem.text == "0");
            Assert.True(Toasted("Đổi ngọc thành công, Vào hòm đồ để xem ngọc!"));
            NoExceptions();
        }

        [Fact]
        public void HeroDecomposeShowsWhatItGivesAndTakesTheHero()
        {
            LogInToHome();
            ItemUseScene bag = OpenBag();
            bag.useItem(UserModel.User.getItemUse(ItemUseModel.ITEM_PHANRA_DAN));
            PopupPhanraScript popup = Object.FindObjectOfType<PopupPhanraScript>();
            // The picker (the hero list is asked for) leaves out the team, the heroes below two stars
            // and those of the sub-team (subTeam in 100.json holds none).
            popup.selectSender();
            Until(() => Object.FindObjectsOfType<CardHeroItemScript>().Any(c => c.mHero.id == 3));
            Assert.DoesNotContain(Object.FindObjectsOfType<CardHeroItemScript>(), c => c.mHero.id == 4 || c.mHero.isBattle);
            PickHero(3);
            // What it gives (2053.json): 20 souls of hero 3 and a chest.
            Transform bonus = Field<Transform>(popup, "m_TfBonus");
            Until(() => bonus.GetComponentsInChildren<ItemRewardController>().Length == 2);
            Assert.Equal("Thiết Vệ", popup.sendername.text);
            popup.phanRa();
            Confirm("Thu hồi hồn tướng sẽ làm bạn mất tướng nguyên liệu. Bạn có chắc chắn không?");
            // The answer (2054.json): the hero back to 0 stars, one item left, the rewards shown.
            Until(() => Object.FindObjectOfType<PopupGif>() != null);
            Assert.Equal("1", popup.labelQtyItem.text);
            Assert.Equal(0, UserModel.User.getHero(3).star);
            Assert.True(Toasted("Thu hồi tàn hồn thành công, bạn hãy vào danh sách tướng để xem!"));
            Assert.Equal(new[] { "Thiết Vệ", "Hòm Vàng" }, Object.FindObjectOfType<PopupGif>().GetComponentsInChildren<ItemGif>().Select(c => TextOf(c, "name")));
            // Showing the souls left the game data's hero 3 as it was.
            Assert.Equal(0, GGDataBase.DB.getHero(3).soul);
            NoExceptions();
        }

        [Fact]
        public void HeroInfoRaisesTheStarWithTheHerosSouls()
        {
            LogInToHome();
            PopupHeroEquip equip = OpenEquipScene(2);
            equip.tabOnClick(PopupHeroEquip.TAB_TUONG);
            // Hero 2 has 1 star and 25 souls (213.json) of the 10 the next star needs.
            HEExpLevel level = Field<HEExpLevel>(equip, "m_Exp_Level");
            Assert.Equal("25/10", TextOf(level, "m_TxtStar"));
            level.clickUpgradeSao();
            Confirm("Bạn có chắc chắn nâng cấp tướng lên 2 sao không?");
            // The answer (214.json, read here and by the upgrade scene): 2 stars, 15 souls left; it
            // pushes the hero's record, so the screen's refresh (204) keeps the stars.
            Until(() => UserModel.User.getHero(2).star == 2 && Answered(XConstant.HERO_FULL_INFO));
            Assert.True(Toasted("Nâng cấp tướng thành công"));
            Assert.Equal(15, UserModel.User.getHeroSoul(2).soul);
            Assert.Equal("15/20", TextOf(level, "m_TxtStar"));
            Assert.Equal(2, UserModel.User.getHero(2).star);
            NoExceptions();
        }
    }
}
