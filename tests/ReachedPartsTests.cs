// Parts of the game that a press now reaches, each from a login: the store's buy (through the
// purchase stand-in, stubs/Libs/Stores), a bag item's view and its use button (chest answer
// 311.json), identify from an equipped item's upgrade popup (identify answer 359.json), the next map
// mission unlocked by a win (battle answers 1000.json and 1001.json), and the settings screen's
// sound toggles.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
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

        /// <summary>A home menu, made from its placeholder as the home scene holds it.</summary>
        private static T Menu<T>() where T : Component
        {
            return Object.Instantiate(Resources.Load<GameObject>("Prefabs/HomeScene/" + typeof(T).Name)).GetComponent<T>();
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
    }
}
