// Stand-in for the Unity engine's scene and prefab data (not shipped): what a placeholder's serialized
// field holds where the code reads more than a blank (EngineLoop.Held). Keys are "Class.field" (the class
// that declares the field); each entry carries the file:line of the game code it was found from.
using System.Collections.Generic;

namespace UnityEngine
{
    internal static class PlaceholderFields
    {
        // Fixed counts: the list or array holds this many blanks, or the Children field this many children
        // (else EngineLoop.PlaceholderCount).
        internal static readonly Dictionary<string, int> Counts = new Dictionary<string, int>
        {
            { "PopupListGemChangeScript.lstGem", 6 },          // PopupListGemChangeScript.cs:43-45, six types
            { "PanelQuayTrangBi.panel", 3 },                   // PanelQuayTrangBi.cs:47-49, three forge slots
            { "GroupLienDauMain.m_LstTeamLdHeroes", 3 },       // GroupLienDauMain.cs:122, three team rows
            { "EditorScene.m_LstImgSlot", 10 },                // EditorScene.cs:23/85/88, 2 x TEAM_SIZE slots
            { "PanelBattle.mems", 3 },                         // PanelBattle.cs:35-41, up to three opponents
            { "HESlotEquipScript.m_TfItem", 6 },               // HESlotEquipScript.cs:236/248, LEVEL_UNLOCK_ITEM's six slots
            { "HESlotEquipScript.m_TfGem", 6 },                // HESlotEquipScript.cs:106/119, LEVEL_UNLOCK_GEM's six slots
            { "HESlotEquipScript.m_TfHero_Gem", 4 },           // HESlotEquipScript.cs:151/167, the four stones (PopupHeroEquip.cs:952)
        };

        // Numbered elements: each element's int field holds its index in the list.
        internal static readonly Dictionary<string, string> Numbered = new Dictionary<string, string>
        {
            { "PanelQuayTrangBi.panel", "m_Index" },           // PanelQuayDo.cs:31/42/75, the slot's times and request
        };

        // Children: the (Transform) field's object holds its count of children carrying this class.
        internal static readonly Dictionary<string, string> Children = new Dictionary<string, string>
        {
            { "ClanSpiritMap.panelMission", "MissionSpiritItem" }, // ClanSpiritMap.cs:35-37, the missions
            { "HESlotEquipScript.m_TfItem", "ItemEquipScript" },  // HESlotEquipScript.cs:72/238, the item slots
            { "HESlotEquipScript.m_TfGem", "GemEquipScript" },    // HESlotEquipScript.cs:108, the gem slots
            { "HESlotEquipScript.m_TfHero_Gem", "StoneHeroEquipScript" }, // HESlotEquipScript.cs:153, the stone slots
        };

        // One object, two roles: each element sits on the object of the same element of the other field.
        internal static readonly Dictionary<string, string> SitsOn = new Dictionary<string, string>
        {
            { "PopupGemUpgrade.listSlot", "listGem" },         // PopupGemUpgrade.cs:124-126 shows the slot, :214 reads the image
            { "PopupKungfuUpgrade.listSlot", "listKungFu" },   // PopupKungfuUpgrade.cs:180-182 shows the slot, :235 reads the image
        };

        // Names: the objects that the field holds (a list's elements, a tab bar's or a Children field's children,
        // else its one object), named in order, where the code finds them by name.
        internal static readonly Dictionary<string, string[]> Names = new Dictionary<string, string[]>
        {
            { "HSHeroesScript.m_HeroEquip", new[] { "HeroEquip", "HeroEquip (1)" } }, // GuideManager.cs:227/135, the home's team slots (HomeScene.cs:38)
            { "PopupItemView.m_Btn_Use", new[] { "ButtonUseItem" } },                 // GuideManager.cs:187
            { "EquipScene.m_PopupHeroEquip", new[] { "PopupHeroEquip" } },            // GuideManager.cs:245
            { "PopupHeroEquip.m_TfTabGroup", new[] { "TabTrangBi" } },                // GuideManager.cs:241, tab 0 (TAB_ITEM, :243)
            { "PopupHeroEquip.m_GoBtnQuickEquip", new[] { "ButtonQuickEquip" } },     // GuideManager.cs:248
            { "HESlotEquipScript.m_TfItem", new[] { "ItemEquip" } },                  // GuideManager.cs:255, the first item slot
            { "ItemEquipScript.m_ItemUI", new[] { "ItemUI" } },                       // GuideManager.cs:258-259
        };

        // Same root: the component of the field's type already under the same placeholder root (not a new one).
        internal static readonly HashSet<string> SameRoot = new HashSet<string>
        {
            "FrameWarPlayerInfo.m_FrameAction",                // FrameWarPlayerInfo.cs:85, the scene's ClanChienScene.cs:17
        };

        // In a box: the field's object sits in a blank box of its own, whose showing and hiding the code does.
        internal static readonly HashSet<string> InBox = new HashSet<string>
        {
            "PopupChatControl.loaNumber",                      // PopupChatControl.cs:92/96 shows and hides loaNumber.transform.parent
        };
    }
}
