/*
 * Popup that sets up the player's team against one opponent. Showing it fills the opponent's name,
 * power and hero heads, and Start requests the player's heroes. The KHOLUYEN_GET_LIST_HEROES reply
 * rebuilds the hero list and the saved formation, which feed the formation panel and the hero
 * picker opened by the change button. The fight button sends hero and slot pairs with the
 * opponent's index, and the KHOLUYEN_PVP_FIGHT reply loads the battle scene.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using melrano;

public class PopupKhoLuyenFormation : GameStateListener
{
    [SerializeField] private Text m_TextOppName;
    [SerializeField] private Text m_TextOppLc;
    [SerializeField] private List<GameObject> m_LstGoOppHeadHeroes;

    /// <summary>
    /// Every hero from the last hero-list reply, in SortListHero order; reassigned on each reply.
    /// </summary>
    private List<HeroModel> m_LstAllHeroModel = new List<HeroModel>();
    /// <summary>
    /// Hero ids in the current formation, in slot order; also passed to the picker as the
    /// preselected set.
    /// </summary>
    private List<int> m_LstHeroIdInFormation = new List<int>();

    private KhoLuyenPlayer m_OppPlayer;
    public PanelFormationLienDau m_PanelFormation;

    private void Start()
    {
        gameObject.GetComponent<TweenPopup>().onShow();
        for (int i = 0; i < m_LstGoOppHeadHeroes.Count; i++)
        {
            var goHead = m_LstGoOppHeadHeroes[i];
            goHead.GetComponent<HeroHeadKhoLuyen>().SetDefaultData();
        }
        GGHttpRequest.getInstance().khoLuyenGetListHeroes();
    }

    public void buttonCloseClick()
    {
        Destroy(gameObject);
    }

    public void fillData(KhoLuyenPlayer playerOpponent)
    {
        m_OppPlayer = playerOpponent;

        m_TextOppName.text = playerOpponent.m_Screenname;
        m_TextOppLc.text = "LC: " + Util.FormatThreeDot(playerOpponent.m_LucChien);
        // Only as many heads as both lists allow are filled, e.g. 7 heroes and 5 head slots show
        // the first 5.
        var min = Mathf.Min(playerOpponent.m_LstHeroModel.Count, m_LstGoOppHeadHeroes.Count);
        for (int i = 0; i < min; i++)
        {
            var goHead = m_LstGoOppHeadHeroes[i];
            goHead.GetComponent<HeroHeadKhoLuyen>().ShowHeroInfo(playerOpponent.m_LstHeroModel[i]);
        }
    }

    public static void ShowYourSelf(KhoLuyenPlayer playerOpp)
    {
        // Instantiates the popup under the popup canvas and fills it at once, before Unity calls
        // its Start.
        var go = Instantiate(Util.createPrefab("Prefabs/Scene/KhoLuyen/PopupKhoLuyenFormation")) as GameObject;
        go.transform.SetParent(Util.CanvasPopupPanel);
        var popup = go.GetComponent<PopupKhoLuyenFormation>();
        popup.fillData(playerOpp);
    }

    public void ButtonFightClick()
    {
        var lstHeroSlot = m_PanelFormation.GetTeamFormation().mLstHeroSlot;
        List<int> lstData = new List<int>();
        // The request body is a flat list of pairs, hero id then slot index, e.g. hero 12 in slot
        // 0 and hero 7 in slot 3 give [12, 0, 7, 3].
        foreach (var heroSlot in lstHeroSlot)
        {
            lstData.Add(heroSlot.mHeroId);
            lstData.Add(heroSlot.mSlotIdx);
        }

        var playerIdx = m_OppPlayer.m_Index;
        GGHttpRequest.getInstance().khoLuyenPvpFight(playerIdx, lstData);
    }

    public void ButtonChangeClick()
    {
        var popupSelectMultiHeros = PopupSelectMultiHeroes.ShowYourSelf();
        popupSelectMultiHeros.m_CheckHeroCanBeSelectedDelegate = (heroId) =>
        {
            // Heroes missing from the loaded list, or with zero or negative HP percent, cannot be
            // picked.
            foreach (var hm in m_LstAllHeroModel)
            {
                if (hm.resKey == heroId)
                {
                    return hm.percentHp > 0f;
                }
            }
            return false;
        };

        popupSelectMultiHeros.m_ListSelectHerosCb = (lstHeroId) =>
        {
            m_LstHeroIdInFormation.Clear();
            m_LstHeroIdInFormation.AddRange(lstHeroId);

            // Slot numbers follow the order of the picked ids, not earlier slots, so picking 9
            // then 4 puts 9 in slot 0 and 4 in slot 1; ids not in the loaded list are skipped and
            // take no slot.
            var slotNumber = 0;
            List<HeroModel> lst = new List<HeroModel>();
            foreach (var heroId in lstHeroId)
            {
                foreach (var hm in m_LstAllHeroModel)
                {
                    if (hm.resKey == heroId)
                    {
                        hm.slotNumber = slotNumber;
                        lst.Add(hm);
                        slotNumber++;
                        break;
                    }
                }
            }

            m_PanelFormation.SetHeros(lst);
        };

        PopupSelectMultiHeroes.DelegateShowHeroHeadData showHeroHead = (goHead, hm) =>
        {
            var hhk = goHead.GetComponent<HeroHeadKhoLuyen>();
            hhk.ShowHeroInfo(hm);
        };
        var goHeadPrefab = Util.createPrefab("Prefabs/Scene/KhoLuyen/HeroHeadKhoLuyen") as GameObject;
        popupSelectMultiHeros.ShowData(goHeadPrefab, new Vector2(100f, 120f), m_LstAllHeroModel, m_LstHeroIdInFormation, showHeroHead);
    }

    /// <summary>
    /// Splits heroes into living (HP percent above 0) and dead, orders the living by getLucChien
    /// descending, then appends the dead in input order.
    /// </summary>
    private List<HeroModel> SortListHero(List<HeroModel> lstHero)
    {
        var lstSort = new List<HeroModel>();
        var lstDead = new List<HeroModel>();
        var lstNormal = new List<HeroModel>();

        for (int i = 0; i < lstHero.Count; i++)
        {
            if (lstHero[i].percentHp <= 0f)
            {
                lstDead.Add(lstHero[i]);
            }
            else
            {
                lstNormal.Add(lstHero[i]);
            }
        }

        var descList = lstNormal.OrderByDescending((hm) => hm.getLucChien()).ToList();
        lstSort = descList;

        lstSort.AddRange(lstDead);
        return lstSort;
    }

    public override void ProcessKEvent(int eventId, byte[] data)
    {
        base.ProcessKEvent(eventId, data);
        if (eventId == XConstant.KHOLUYEN_GET_LIST_HEROES)
        {
            PbMyTrialTeam pb = GGHttpRequest.parse<PbMyTrialTeam>(data);
            // Both lists are cleared first, so a repeated reply replaces the data rather than
            // adding to it.
            m_LstAllHeroModel.Clear();
            m_LstHeroIdInFormation.Clear();

            var lstPbHero = pb.aHero;
            string strTemp = string.Empty;
            for (int i = 0; i < lstPbHero.Count; i++)
            {
                var pbHero = lstPbHero[i];
                strTemp += pbHero.heroId + ",";
                var hm = HeroModel.parse(pbHero);
                Debug.Log("HeroId-----" + pbHero.heroId + "---------- perventHp: " + pbHero.percentHp);
                m_LstAllHeroModel.Add(hm);
            }

            m_LstAllHeroModel = SortListHero(m_LstAllHeroModel);
            Debug.Log("------ All heroes:" + m_LstAllHeroModel.Count);

            List<HeroModel> lstHeroModelInFomation = new List<HeroModel>();
            var lstHeroIdInFormation = pb.curTeam;
            Debug.Log("------ Formation data:");
            Util.PrintList(lstHeroIdInFormation);
            // curTeam lists hero ids by slot; each id found in the loaded list gets its position
            // as slot number, and unknown ids are dropped without shifting later slots, so [5, 99,
            // 8] with 99 unknown puts 5 in slot 0 and 8 in slot 2.
            for (int i = 0; i < lstHeroIdInFormation.Count; i++)
            {
                var heroIdInFormation = lstHeroIdInFormation[i];
                foreach (var hmPlayer in m_LstAllHeroModel)
                {
                    if (hmPlayer.resKey == heroIdInFormation)
                    {
                        hmPlayer.slotNumber = i;
                        m_LstHeroIdInFormation.Add(heroIdInFormation);
                        lstHeroModelInFomation.Add(hmPlayer);
                        break;
                    }
                }
            }
            m_PanelFormation.SetHeros(lstHeroModelInFomation);
        }
        else if (eventId == XConstant.KHOLUYEN_PVP_FIGHT)
        {
            PbListBattleInfo pb = GGHttpRequest.parse<PbListBattleInfo>(data);
            // Only the first battle in the reply is used, and battle data is reset before parsing
            // so nothing from an earlier battle carries over.
            PbBattleInfo pbBattle = pb.aBattle[0];
            BattleModel.resetData();
            BattleModel.getInstance().parseData(pbBattle);
            UserModel.getInstance().isCheckSkip = false;

            // After the battle, play returns to BattlegroundScene with idTabBegin set to 5.
            BattleModel.getInstance().backScene = "BattlegroundScene";
            BattlegroundScene.idTabBegin = 5;
            LoadScene("BattleScene", false);
        }
    }
}
