// Stand-in for the Unity engine's scene and prefab data (not shipped): the classes that a scene root or a
// prefab carries where its name differs from the class. Found from the game's code: the class whose own
// showYourSelf loads that path, or that the caller looks up on what it made (file:line of the caller).
// A name not listed carries the class named like it (EngineLoop.MakePlaceholder).
using System.Collections.Generic;

namespace UnityEngine
{
    internal static class PlaceholderClasses
    {
        internal static readonly Dictionary<string, string[]> Carried = new Dictionary<string, string[]>
        {
            // Scenes (the "Script" root): the controller named like the scene but for case, "_" or a suffix.
            { "SortHeroCard", new[] { "SortCardScene" } },                      // NetController.cs:100
            { "CardHeroScene", new[] { "HeroScrollListScript" } },              // BottomFloatMenuScript.cs:27, the hero card list
            { "InventoryScene", new[] { "InventorySceneControll" } },
            { "CatalougeScene", new[] { "CatalougeSceneScript" } },
            { "ChuyenhonScene", new[] { "Chuyenhon_Scene" } },                  // chuyenhon.cs:47
            { "Quest7Dayscene", new[] { "Quest7DayScene" } },
            // Popups and effects.
            { "PopupUserInfoNew", new[] { "PopupUserInforNew" } },              // PopupUserInforNew.cs:61
            { "PopupUserAvatar", new[] { "PopupAvatar" } },                     // PopupAvatar.cs:98
            { "Popup_ChangeName", new[] { "PopupChangeName" } },                // PopupChangeName.cs:91
            { "GGSoundManager", new[] { "GGSoundManagerEditor" } },             // GGSoundManagerEditor.cs:235
            { "PopupChooseHeroes", new[] { "PopupChooseHeroDungeon" } },        // PopupChooseHeroDungeon.cs:77
            { "PopupXemTrangphuc", new[] { "HECardXemTrangphucScript" } },      // HECardXemTrangphucScript.cs:55
            { "PopupTrangphuc", new[] { "HECardTrangphucScript" } },            // HECardTrangphucScript.cs:204
            { "PopupHeroInforEditor", new[] { "PopupHeroInforEditor", "HeroInfoPopupScript" } }, // PopupHeroInforEditor.cs:487
            { "HeroInfoPopup", new[] { "HeroInfoPopupScript" } },               // HeroInfoPopupScript.cs:89
            { "HeroUpPowerPopup", new[] { "HeroUpPowerPopupScript" } },         // HeroUpPowerPopupScript.cs:46
            { "PopupListHero", new[] { "PopupListHeroScript" } },               // PopupListHeroScript.cs:56
            { "PopupListHeroCall", new[] { "PopupListHeroCallScript" } },       // PopupListHeroCallScript.cs:30
            { "CardHeroItem", new[] { "CardHeroItemScript" } },                 // PopupListHeroScript.cs:26
            { "PopupListGemChange", new[] { "PopupListGemChangeScript" } },     // PopupListGemChangeScript.cs:63
            { "PopupDoiMLL", new[] { "PopupDoiMllScript" } },                   // PopupDoiMllScript.cs:220
            { "PopupDoiNgoc", new[] { "PopupDoiNgocScript" } },                 // PopupDoiNgocScript.cs:252
            { "PopupPhanra", new[] { "PopupPhanraScript" } },                   // PopupPhanraScript.cs:321
            { "PopupTayKiNang", new[] { "PopupTayKiNangScript" } },             // PopupTayKiNangScript.cs:233
            { "PopupThuHoiDa", new[] { "PopupThuHoiDaScript" } },               // PopupThuHoiDaScript.cs:322
            { "PopupThuHoiNgua", new[] { "PopupThuHoiNguaScript" } },           // PopupThuHoiNguaScript.cs:206
            { "PopupTruyenGiamDinh", new[] { "PopupTruyenGiamDinhScript" } },   // PopupTruyenGiamDinhScript.cs:290
            { "PopupGemInfo", new[] { "PopupGemInfor" } },                      // PopupGemInfor.cs:159
            { "PopupStoneInfo", new[] { "PopupStoneUpgradeScript" } },          // PopupStoneUpgradeScript.cs:134
            { "PopupStoneInfoMini", new[] { "PopupStoneUpgradeMini" } },        // PopupStoneUpgradeMini.cs:121
            { "PopupUpgradeNguyenTo", new[] { "PopupUpgradeNguyenToScript" } }, // PopupUpgradeSoulStone.cs:176
            { "PopupSpHeroInfo", new[] { "PopupSpHeroInfoScript" } },           // PopupSpHeroInfoScript.cs:48
            { "PopupUpVipInfo", new[] { "PopupUpVipInfoScript" } },             // PopupUpVipInfoScript.cs:24
            { "PopupChat", new[] { "PopupChatControl" } },                      // PopupChatControl.cs:853
            { "PopupChatConfirm", new[] { "PopupChatConfirmControl" } },        // PopupChatConfirmControl.cs:40
            { "PopupClanSpiritInfo", new[] { "ClanSpiritInfo" } },              // ClanSpiritInfo.cs:255
            { "PopupBattleEndGame", new[] { "PopupEndGame" } },                 // BattleScene.cs:536
            { "PopupLoginEvvaTor", new[] { "PopupLoginEvvaTorController" } },   // LoginScene.cs:669
            { "Popup_WeaponInlay", new[] { "PopupWeaponInlay" } },              // PopupWeaponInlay.cs:245
            { "PopupGifConfirm", new[] { "PopupGif" } },                        // PopupGif.cs:89
            { "PopupTrophyInfor", new[] { "PopupTroPhyInfor" } },
            { "PopupHelpLiendau", new[] { "PopupHelpLienDau" } },               // PopupHelpLienDau.cs:77
            { "HeroCall", new[] { "PopUpCallHero" } },                          // PopUpCallHero.cs:50
            { "HeroSkin", new[] { "PopUpCallSkin" } },                          // PopUpCallSkin.cs:71
            { "Cophu_open", new[] { "Popup_Ghep_Cophu" } },                     // Popup_Ghep_Cophu.cs:86
            { "CardSpin", new[] { "CardSpinScript" } },                         // SlotScript.cs:44
            { "LucChienChange", new[] { "LucChienEffect" } },                   // LucChienEffect.cs:45
            { "ItemReward", new[] { "ItemRewardController" } },                 // PopupEndGame.cs:54
            { "HelpGuide", new[] { "ArrowGuide" } },                            // GuideManager.cs:96
            { "SpecialSkill", new[] { "GGSkill" } },                            // CardActionSpecial.cs:16
            { "Upstock", new[] { "up_stock" } },                                // up_stock.cs:19
            { "CongthanhAction", new[] { "CongThanhAction" } },                 // CitadelScript.cs:198
            // Army camp tabs ("PanelQD_" + tab id, QuanDoanhScene.cs:86): 0 forge, 2 beast seal (the tab
            // marks of TabQuanDoanhScript.cs:70-77, set from their status answers in NetController.cs:376,390).
            { "PanelQD_0", new[] { "PanelQuayTrangBi" } },
            { "PanelQD_2", new[] { "ThuAnScript" } },
            // Battleground tabs ("PanelBG_" + tab id, BattlegroundScene.cs:126; the ids are its TAB_ constants).
            // A fight sets the index of its tab to come back to: Lôi đài 3 (PanelBG_2.cs:101), league 4
            // (GroupLienDauAttack.cs:247), training 5 (PopupKhoLuyenFormation.cs:227), the kungfu panel and
            // Quốc chiến their tab id (weldarel/PanelBG_1.cs:183, PanelBG_2.cs:197), so tab 2 at index 2.
            { "PanelBG_1", new[] { "PanelBG_3" } },                             // Quốc chiến
            // Tab 2 (Boss): the first commit holds no boss panel (nothing asks for its status), so this entry
            // is chosen, not found from code: the kungfu panel, which no other tab carries, comes back to index 2.
            { "PanelBG_2", new[] { "weldarel.PanelBG_1" } },
            { "PanelBG_3", new[] { "PanelBG_2" } },                             // Lôi đài
            { "PanelBG_5", new[] { "PanelLiendau" } },                          // Liên đấu
            { "PanelBG_6", new[] { "PanelKhoLuyen" } },                         // Khổ luyện
            { "PanelBG_7", new[] { "DungeonSceneScript" } },                    // Địa lao
        };
    }
}
