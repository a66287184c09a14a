// Stand-in for the Unity engine's scene and prefab data (not shipped): the values, tab bars and button
// calls that a placeholder's class holds in its data where the code reads them (EngineLoop.FillData,
// run when the class is added to a placeholder). Keys are "Class.field" (or "Class" / "Class.child" for
// a button); each entry carries the file:line of the game code it was found from.
using System.Collections.Generic;

namespace UnityEngine
{
    internal static class PlaceholderData
    {
        internal const string Tab = "TabScript", TabId = "tabId";  // TabScript.cs:9

        // Ids: "Class.list.field" -> the int field of each element of the list, in order.
        internal static readonly Dictionary<string, int[]> Ids = new Dictionary<string, int[]>
        {
            // The first-hero screen's five buttons (BasicHeroScript.cs:15, sent by :25 and checked by
            // BasicHeroScene.cs:40): the heroes of the data, one of each class (hero.json).
            { "BasicHeroScene.m_Heroes.Id", new[] { 1, 2, 3, 4, 5 } },
        };

        // Tab bars: "Class.field" -> the field's object holds this many children carrying TabScript, whose
        // tabId numbers them from 0 (the code loops over the children and matches tabId).
        internal static readonly Dictionary<string, int> TabBars = new Dictionary<string, int>
        {
            { "InventorySceneControll.tabGroup", 7 },  // InventorySceneControll.cs:76/132, tabs 0-6 (maxTab, :60)
            { "ItemUseScene.tabGroups", 7 },           // ItemUseScene.cs:61/93, TAB_ALL..TAB_TRANGPHUC (:15-21)
            { "PopupChatControl.TabGroup", 5 },        // PopupChatControl.cs:77/273, TAB_WORLD..TAB_FBGROUP (:17-21)
            { "PopupHeroEquip.m_TfTabGroup", 8 },      // PopupHeroEquip.cs:199/377, TAB_ITEM..TAB_NGUA (:112-119)
            { "PopupHistoryLiendau.tabGroups", 2 },    // PopupHistoryLiendau.cs:59/251, TAB_DEF and TAB_ATK (:12/14)
            { "PopupListItem.m_TfTab", 4 },            // PopupListItem.cs:62/94/160, TAB_ALL..TAB_GADGET (:22-28)
        };

        // Tab lists: "Class.list" -> the tabs of the class's tab bar field, in order (a swipe's index).
        internal static readonly Dictionary<string, string> TabLists = new Dictionary<string, string>
        {
            { "InventorySceneControll.adapter", "tabGroup" }, // InventorySceneControll.cs:90/178, read back each frame
            { "ItemUseScene.adapter", "tabGroups" },          // ItemUseScene.cs:46/233, read back each frame
        };

        // Button calls: "Class" (the object's own button) or "Class.child" (the object of its field of that name,
        // else its child of that name) -> the class's method that the button's click calls, with the one argument
        // that the data gives where it takes one ("method(argument)").
        internal static readonly Dictionary<string, string> Clicks = new Dictionary<string, string>
        {
            // The bottom menu's "Vượt ải" button opens the world map (the guide's first step, GuideManager.cs:199, leads there: MapScript.cs:42).
            { "MenuBottomScript.ButtonVuotai", "onWorldMapClick" },
            { "MapMissonScript", "onClickUI" },                  // MapMissonScript.cs:26; GuideManager.cs:205-207 copies the mission's button
            { "PopupMapMission.AttackButton", "onAttackClick" }, // GuideManager.cs:213-215 copies it; PopupMapMission.cs:52
            // The guide's later steps copy these (GuideManager.cs:110-283), each pressed as the original.
            { "MenuBottomScript.ButtonThanh", "onHomeSceneClick" },        // GuideManager.cs:130/167; MenuBottomScript.cs:25
            { "MenuBottomScript.ButtonDanTran", "onSortHeroCardScene" },   // GuideManager.cs:110; MenuBottomScript.cs:17
            { "BottomFloatMenuScript.ButtonTuido", "onButtonTuiDo" },      // GuideManager.cs:171; BottomFloatMenuScript.cs:21
            { "ItemUse", "onUseClick" },                                   // GuideManager.cs:175-179, the hero card's cell; ItemUse.cs:46
            { "PopupItemView.m_Btn_Use", "UseItem" },                      // GuideManager.cs:187; PopupItemView.cs:159
            { "HeroEquipScript.m_GoAdd", "onBtnClick(add)" },              // GuideManager.cs:135-148, an empty team slot; HeroEquipScript.cs:44
            { "HeroUIScript", "onBaseClick" },                             // GuideManager.cs:227-236, a team slot's hero (HeroEquipScript.cs:94); BaseItemUI.cs:33
            { "CardHeroItemScript", "onClick" },                           // GuideManager.cs:157-159, the hero list's cell; CardHeroItemScript.cs:47
            { "TabScript", "onClickUI" },                                  // TabScript.cs:19, "hooked to the tab's button"; GuideManager.cs:241-243
            { "PopupHeroEquip.m_GoBtnQuickEquip", "onBtnClick(quickEquipItem)" }, // GuideManager.cs:248; PopupHeroEquip.cs:400
            { "ItemUIScript", "onBaseClick" },                             // GuideManager.cs:259, an equipped item's icon; BaseItemUI.cs:33
            { "PopupUpItem.Button_CuongHoa", "onUpgradeClick(1)" },        // GuideManager.cs:269; PopupUpItem.cs:51
            { "PopupUpItem.Close", "onClose" },                            // GuideManager.cs:276; PopupUpItem.cs:73
        };
    }
}
