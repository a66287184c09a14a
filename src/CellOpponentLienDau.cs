/*
 * Shows one opponent row in the league list. SetInto fills the hero head, name, level and rank
 * labels and keeps the username, screen name and team list. Reset only blanks the labels. The
 * fight button passes the kept values to whatever callback a parent has assigned.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class CellOpponentLienDau : MonoBehaviour
{
    public HeroHeadScript m_HeroHead;
    public Text m_TextPlayer;
    public Text m_TextLevel;
    public Text m_TextRank;
    private string m_Username;
    private string m_Screenname;
    public DelegateOpponentLienDauClick mLienDauChienClickCb;
    private List<List<int>> m_LstTeamHero;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Must run before the fight button is usable, because the click passes the username, screen
    /// name and team list stored here.
    /// </summary>
    public void SetInto(string username, int heroId, string screenname, string strLevel,
        string strLdRank, List<List<int>> lstTeamHero)
    {
        m_Username = username;
        m_Screenname = screenname;
        m_HeroHead.SetHero (GGDataBase.getInstanse().getHero(heroId));
        m_TextPlayer.text = screenname;
        m_TextLevel.text = "Cấp độ:" + strLevel;
        m_TextRank.text = "Hạng liên đấu:" + strLdRank;
        m_LstTeamHero = lstTeamHero;
    }

    public void Reset()
    {
        m_TextPlayer.text = "-";
        m_TextLevel.text = "Cấp độ: -";
        m_TextRank.text = "Hạng liên đấu:-";
    }

    /// <summary>
    /// Passes the values from the most recent SetInto; if no callback is assigned, the click does
    /// nothing.
    /// </summary>
    public void OnBuuttonChienClick()
    {
        if (mLienDauChienClickCb != null)
        {
            mLienDauChienClickCb(m_Username, this.m_Screenname, m_LstTeamHero);
        }
    }

    /// <summary>
    /// Callback the parent list assigns to learn which opponent, and which team list, was chosen.
    /// </summary>
    public delegate void DelegateOpponentLienDauClick(
        string username,string screenName,
        List<List<int>> lstTeamHero);
}
