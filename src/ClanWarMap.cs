/*
 * Lays out one map page of unit slots from a player list and keeps one slot highlighted. A slot
 * click arrives in UnitClick with the player's index; that slot is then highlighted and the player
 * info is passed to the stored callback.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class ClanWarMap : MonoBehaviour
{
    [SerializeField]
    private Text m_TextMapId;
    [SerializeField]
    private List<ClanWarUnit> m_ListClanWarUnit;
    [HideInInspector]
    public int m_IndexMap;
    private UnityAction<ClanWarPlayerInfo> m_ShowPlayerInfoCb;

    // Use this for initialization
    void Start()
    {
    }

    /// <summary>
    /// Fills slots in order. Players beyond the slot count are not shown, unused slots are hidden,
    /// and every highlight is cleared at the end.
    /// </summary>
    public void SetMapInfo(int indexMap, string titleMap,
        List<ClanWarPlayerInfo> lstPlayerInfo, 
        UnityAction<ClanWarPlayerInfo> showClanPlayer)
    {
        m_IndexMap = indexMap;
        m_ShowPlayerInfoCb = showClanPlayer;
        m_TextMapId.text = titleMap;

        int playerNum = lstPlayerInfo.Count;
        for (int i = 0; i < m_ListClanWarUnit.Count; i++)
        {
            if (i < playerNum)
            {
                ClanWarUnit cwu = m_ListClanWarUnit[i];
                cwu.gameObject.SetActive(true);
                cwu.SetPlayerInfo(lstPlayerInfo[i]);
                cwu.SetClickCallback(UnitClick);
            }
            else
            {
                m_ListClanWarUnit[i].gameObject.SetActive(false);
            }
        }
        ResetSelection();
    }

    /// <summary>
    /// Only active slots are touched; hidden slots keep their last state.
    /// </summary>
    public void ResetSelection()
    {
        for (int i = 0; i < m_ListClanWarUnit.Count; i++)
        {
            ClanWarUnit cwu = m_ListClanWarUnit[i];
            if (cwu.gameObject.activeSelf)
            {
                cwu.SetSelected(false);
            }
        }
    }

    /// <summary>
    /// If the current user is found, their slot is only highlighted and the callback is not called.
    /// Otherwise, the first slot is chosen through UnitClick, which does call it.
    /// </summary>
    public void SetSelectFirstUnitOrMySelft()
    {
        // tìm chính mình, nếu không thì chọn người đầu tiên
        bool hasMySelf = false;
        foreach (var item in m_ListClanWarUnit)
        {
            if (item.m_PlayerInfo != null && item.m_PlayerInfo.m_Username.Equals(UserModel.getInstance().baseInfo.username))
            {
                hasMySelf = true;
                item.SetSelected(true);
                break;
            }
        }
        if (!hasMySelf)
        {
            if (m_ListClanWarUnit.Count > 0 && m_ListClanWarUnit[0].m_PlayerInfo != null)
            {
                UnitClick(m_ListClanWarUnit[0].m_PlayerInfo.m_Index);
            }
        }
    }

    /// <summary>
    /// Matches on the player's m_Index, not on the slot position, and skips hidden or empty slots.
    /// Matching slots are highlighted and reported; all others are unhighlighted.
    /// </summary>
    public void UnitClick(int unitIndex)
    {
        Debug.Log("--------- Call unit click :" + unitIndex);
        for (int i = 0; i < m_ListClanWarUnit.Count; i++)
        {
            ClanWarUnit cwu = m_ListClanWarUnit[i];
            if(!cwu.gameObject.activeSelf || cwu.m_PlayerInfo == null)
            {
                continue;
            }
            if (cwu.m_PlayerInfo.m_Index == unitIndex)
            {
                if(m_ShowPlayerInfoCb != null)
                {
                    m_ShowPlayerInfoCb(cwu.m_PlayerInfo);
                }
                cwu.SetSelected(true);
            }
            else
            {
                cwu.SetSelected(false);
            }
        }

    }

    // Update is called once per frame
    void Update()
    {
    }
}
