// The dungeon panel, the battleground's first tab (Địa lao), opened from the home after a login, with the game server's status answer
// (stubs/Servers/data/game/1872.json) and the answer to saving the five heroes (1873.json); and a citadel
// gate's defending team (2205.json).
using System.Collections.Generic;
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
    public class DungeonTests
    {
        [Fact]
        public void DungeonShowsTheFightingTeamAndSavesFiveChosenHeroes()
        {
            LogInToHome();
            Object.FindObjectOfType<MenuCenterController>().battleground();
            DungeonSceneScript dungeon = null;
            Until(() => GameObject.Find("PanelBG_7") != null && (dungeon = GameObject.Find("PanelBG_7").GetComponent<DungeonSceneScript>()).Txt_Gate.text == "Dễ: 2");
            // Hero 2 fights with 80 of 100 HP; the strip holds heroes 1, 2 and 3, hero 3 dead.
            Assert.Equal("80/100", Field<Text>(dungeon.cardMe, "m_TextHp").text);
            Assert.Equal("2", Field<Image>(dungeon.cardMe, "m_ImgHero").sprite.name);
            Assert.False(Field<GameObject>(dungeon.cardMe, "m_GoDead").activeSelf);
            CardHeroMiniScript[] strip = dungeon.groupCardMe.lstCardMe.ToArray();
            Assert.Equal(new[] { "1", "2", "3" }, strip.Take(3).Select(c => Field<Image>(c, "m_ImgHero").sprite.name));
            Assert.Equal(0.8f, Field<Slider>(strip[1], "m_SliderHp").value);
            Assert.True(Field<GameObject>(strip[1], "m_GoCheck").activeSelf);
            Assert.True(Field<GameObject>(strip[2], "m_GoDead").activeSelf);
            Assert.Equal("4/10", dungeon.Txt_NumItem4.text);
            Assert.True(dungeon.Obj_attack.activeSelf);

            // The picker: each hero of the grid is tapped; the last five tapped go on its five cards, then are saved.
            dungeon.chooseHero();
            PopupChooseHeroDungeon picker = GameObject.Find("PopupChooseHeroes(Clone)").GetComponent<PopupChooseHeroDungeon>();
            picker.ButtonGoToSelectClick();
            PopupGridSelectHeros grid = picker.m_GoPopupSelectHeros.GetComponent<PopupGridSelectHeros>();
            foreach (HeroHeadLienDau head in Field<List<GameObject>>(grid, "m_LstGoHerosHead").Select(h => h.GetComponent<HeroHeadLienDau>()))
            {
                head.ClickOnHeroHead();
            }
            grid.ButtonSaveClick();
            Assert.Equal(new[] { "11", "12", "13", "14", "15" }, picker.lstCard.Select(c => Field<Image>(c, "m_ImgHero").sprite.name));
            Assert.Equal("class_1", Field<Image>(picker.lstCard[0], "m_ImgClass").sprite.name);

            Field<Text>(dungeon.cardMe, "m_TextHp").text = "";
            picker.saveListHero();
            Confirm("Ban co chac chan luu doi hinh? ");
            // The save's answer asks for the status again, which draws the fighting hero anew.
            Until(() => Field<Text>(dungeon.cardMe, "m_TextHp").text == "80/100");
            Assert.True(picker == null);
            NoExceptions();
        }

        [Fact]
        public void CitadelGateShowsItsDefendingTeam()
        {
            LogIn();
            // The gate panel as the citadel screen fills it: gate 0 of citadel 3, kept by keeper1.
            Citadel citadel = new Citadel { citadelId = 3, aGate = new ListCommonVector(), aLog = new ListCommonVector() };
            citadel.aGate.aVector.Add(new CommonVector());
            citadel.aGate.aVector[0].aString.Add("keeper1");
            citadel.aGate.aVector[0].aLong.AddRange(new long[] { 0, 500, 1000, 0, 2 });
            citadel.aLog.aVector.Add(new CommonVector());
            CongThanh gate = Object.Instantiate(Resources.Load<GameObject>("Prefabs/Scene/Battleground/CongThanh")).GetComponent<CongThanh>();
            gate.initData(0, citadel);
            // The team answer (2205.json): keeper1 with heroes 1, 2 and 5.
            gate.onViewTeam();
            ViewTeam team = null;
            Until(() => (team = Object.FindObjectOfType<ViewTeam>()) != null);
            Assert.Equal("keeper1", Field<Text>(team, "m_TextName").text);
            List<Image> heads = Field<List<Image>>(team, "m_LstImgHero");
            Assert.Equal(new[] { "1", "2", "5" }, heads.Take(3).Select(h => h.sprite.name));
            Assert.False(heads[3].gameObject.activeSelf);
            NoExceptions();
        }
    }
}
