/*
 * Shows a top-racing event. LoadEventData shows the popup background when it is opened as a popup
 * and shortens the reward list when it is embedded as a sub-panel. It fills the info box, wires
 * the ranking button to PopupBxhEvent with the top entries, and binds the reward rows into a pool
 * whose cell binder is set only once.
 */
using System.Collections.Generic;
using UnityEngine;

using SimpleJSON;
using System;

public class PanelTopRacingEvent : MonoBehaviour
{
    public BoxGameEventInfo m_BoxEventInfo;
    public VerticalPoolGroup m_PoolGroup;
    public GameObject m_BgrPopup;
    private bool m_InitPool = false;
    private GameTopRacingEvent m_GameEvent;

    void Start()
    {
    }

    public void LoadEventData(GameTopRacingEvent gameEvent, bool isPopup = false)
    {
        if (isPopup && m_BgrPopup)
        {
            Util.showGo(m_BgrPopup);
        }

        if (gameEvent.isSub)
        {
            // Embedded panels get a fixed list height of 495. ForceUpdateCanvases applies the new
            // layout at once instead of on the next canvas update.
            m_PoolGroup.GetComponent<UnityEngine.UI.LayoutElement>().preferredHeight = 495;
            Canvas.ForceUpdateCanvases();
        }
        
        m_GameEvent = gameEvent;

        m_BoxEventInfo.SetInfo(gameEvent.m_EventTitle, gameEvent.m_TimeLeft, gameEvent.m_FeatDesc, gameEvent.m_PathImageFeat, gameEvent.m_Desc, gameEvent.isSub);
        m_BoxEventInfo.SetBackground(gameEvent.m_PathImageBgr);

        // The lambda captures this call's gameEvent, so the ranking shows the most recently loaded
        // entries.
        m_BoxEventInfo.SetBxhClickCallback(() => {
            PopupBxhEvent.ShowYourSelf(gameEvent.m_LstTopEntity);
        });

        var lstRewardTemp = new List<System.Object>();
        foreach (var data in gameEvent.m_LstRewardData)
        {
            System.Object obj = data;
            lstRewardTemp.Add(obj);
        }

        if (!m_InitPool)
        {
            m_PoolGroup.howToUseCellData((go, data) =>
            {
                CellRewardTopRacingEvent cell = go.GetComponent<CellRewardTopRacingEvent>();
                TopRacingReward newData = (TopRacingReward)data;
                cell.ShowData(newData);
            });
            m_InitPool = true;
        }

        m_PoolGroup.setAdapter(lstRewardTemp);
    }

    /// <summary>
    /// Closing destroys the whole panel object.
    /// </summary>
    public void CloseClick()
    {
        Destroy(gameObject);
    }

    void Update()
    {

    }
}
