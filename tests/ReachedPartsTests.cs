// Parts of the game that a press now reaches, each from a login: the store's buy (through the
// purchase stand-in, stubs/Libs/Stores), a bag item's view and its use button (chest answer
// 311.json), identify from an equipped item's upgrade popup (identify answer 359.json) and the settings
// screen's sound toggles.
using System.Collections.Generic;
using System.Linq;
using Stores;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static Tests.TestGame;
using Object = UnityEngine.Object;

namespace Tests
{
    public class ReachedPartsTests
    {
        /// <summary>Whether the game sent a request holding this one action.</summary>
        private static bool Sent(int actionId)
        {
            return Log.ToString().Split('\n').Any(line => line.Trim() == "▲ request action= " + actionId);
        }

        /// <summary>A home menu the home scene holds.</summary>
        private static T Menu<T>() where T : Component
        {
            return Object.FindObjectOfType<T>();
        }

        [Fact]
        public void StoreBuyIsRefusedUnpaidAndSentOnlyWhenPaid()
        {
            LogIn();
            Menu<MenuTopScript>().onShowVipBenefit();
            PopupBenifetStoreIAP store = null;
            List<GameObject> cells = null;
            Until(() => (store = Object.FindObjectOfType<PopupBenifetStoreIAP>()) != null
                && (cells = Field<List<GameObject>>(Field<VerticalPoolGroup>(store, "m_VPool"), "m_Cells")).Count == 2);
            cells[0].GetComponent<Button>().onClick.Invoke();
            Assert.True(Toasted("Giao dịch không thành công"));
            Assert.False(Sent(XConstant.BUY_IAP));
            Assert.Null(UserModel.User.lastIAP);

            Store.Paid = true;
            try
            {
                cells[0].GetComponent<Button>().onClick.Invoke();
            }
            finally
            {
                Store.Paid = false;
            }
            Assert.True(Sent(XConstant.BUY_IAP));
            Assert.Equal("gold_1", UserModel.User.lastIAP);
            // The server pushes the VIP level-up with its answer (24.json).
            PopupUpVipInfoScript vip = null;
            Until(() => (vip = Object.FindObjectOfType<PopupUpVipInfoScript>()) != null);
            Assert.Equal("Chúc mừng bạn lên VIP 2", Field<Text>(vip, "m_TextInfo").text);
        }

        [Fact]
        public void BagItemOpensItsViewWhoseUseButtonUsesIt()
        {
            LogIn();
            OpenScene("ItemUseScene");
            Until(() => UserModel.User.getAllItemUse && Object.FindObjectsOfType<ItemUse>().Length > 0);
            Object.FindObjectsOfType<ItemUse>().First(cell => cell.mItem.id == 1).onUseClick();
            PopupItemView view = Object.FindObjectOfType<PopupItemView>();
            Assert.Equal("Hòm Vàng", view.labelName.text);
            Assert.True(view.m_Btn_Use.activeSelf);
            Assert.True(view.m_Btn_UseX10.activeSelf);
            Assert.Equal(2, UserModel.User.getItemUse(1).count);
            view.UseItem();
            Until(() => UserModel.User.getItemUse(1).count == 1);
            NoExceptions();
        }

        [Fact]
        public void IdentifyOpensFromAnEquippedItemsPopupAndFillsFromItsAnswer()
        {
            LogIn();
            OpenEquipScene();
            Until(() => Field<HeroModel>(Object.FindObjectOfType<HESlotEquipScript>(), "hero") != null);
            // Hero 1's first item slot is tapped: item 103 (Đại Đao), two of its slots identified (204.json).
            Slots<ItemEquipScript>()[0].GetComponentInChildren<ItemUIScript>().onBaseClick();
            Object.FindObjectOfType<PopupUpItem>().onIdentifyClick();
            PopupGiamDinhItem popup = Object.FindObjectOfType<PopupGiamDinhItem>();
            Assert.Equal("Đại Đao", popup.m_TextName.text);
            RunFrames(1);
            GiamDinhBox[] boxes = popup.m_LstGiamDinhBox.ToArray();
            Assert.Equal(new[] { "Máu +150", "Tấn công +120", "Chưa giám định" }, boxes.Take(3).Select(b => TextOf(b, "m_TextDesc")));
            Assert.Equal(new[] { "Cấp 2", "Cấp 1", "" }, boxes.Take(3).Select(b => TextOf(b, "m_TextLevel")));
            Assert.True(Field<GameObject>(boxes[1], "m_BtnReset").activeSelf);
            Assert.False(Field<GameObject>(boxes[2], "m_BtnReset").activeSelf);
            // Start numbers the boxes in list order: the slot each sends with its requests.
            Assert.Equal(Enumerable.Range(0, boxes.Length), boxes.Select(b => b.m_BoxIndex));
            Assert.Equal(1, Field<int>(boxes[2], "mHeroId"));
            // Identifying the empty third slot: the answer (359.json) gives the item's slots anew.
            boxes[2].OnButtonUpgradeClick();
            Until(() => TextOf(boxes[2], "m_TextDesc") == "Bạo kích +110");
            Assert.Equal("Cấp 1", TextOf(boxes[2], "m_TextLevel"));
            NoExceptions();
        }

        [Fact]
        public void SettingsTogglesSwitchMusicAndEffectsAndSaveThem()
        {
            LogIn();
            Menu<BottomFloatMenuScript>().onSettingClick();
            SettingScene settings = null;
            Until(() => (settings = Object.FindObjectOfType<SettingScene>()) != null);
            RunFrames(1);
            ToggleScript music = Field<ToggleScript>(settings, "m_ToggleMusic");
            ToggleScript sfx = Field<ToggleScript>(settings, "m_ToggleSFX");
            Assert.True(music.m_IsOn && sfx.m_IsOn);

            AudioSource musicSource = Field<AudioSource>(Object.FindObjectOfType<GGSoundManagerEditor>(), "m_AudioSource");
            settings.onMusicClick();
            Assert.False(music.m_IsOn);
            Assert.True(musicSource.mute);
            Assert.True(sfx.m_IsOn);
            Assert.Equal(0, PlayerPrefs.GetInt("Music", 1));
            settings.onSFXClick();
            Assert.False(sfx.m_IsOn);
            Assert.Equal(0, PlayerPrefs.GetInt("SFX", 1));

            // Back on, as the next start finds them.
            settings.onMusicClick();
            settings.onSFXClick();
            Assert.True(music.m_IsOn && sfx.m_IsOn);
            Assert.False(musicSource.mute);
            Assert.Equal(1, PlayerPrefs.GetInt("Music", 1));
            Assert.Equal(1, PlayerPrefs.GetInt("SFX", 1));
            settings.onBackClick();
            Until(() => SceneManager.GetActiveScene().name == "HomeScene");
            NoExceptions();
        }
    }
}
