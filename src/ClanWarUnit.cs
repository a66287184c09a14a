/*
 * One map slot: it shows the player's name, a 1-based rank number and flags equal to
 * m_FlagWorstLoss, and sends the player's index back through the callback when clicked.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class ClanWarUnit : MonoBehaviour
{
    public Text m_TextPlayerName;
    public Text m_TextIndex;
    public GameObject m_GoSelected;
    public ClanWarFlag m_WarFlag;
    [HideInInspector]
    public ClanWarPlayerInfo m_PlayerInfo;
    public UnityAction<int> m_UnitClickCallback;

    public void SetPlayerInfo(ClanWarPlayerInfo playerInfo)
    {
        m_PlayerInfo = playerInfo;
        m_TextPlayerName.text = playerInfo.m_PlayerName;
        // m_Index is 0-based, so it is shown plus one; for example, index 0 displays "1".
        m_TextIndex.text = playerInfo.m_Index + 1 + string.Empty;
        m_WarFlag.SetNumActiveFlag(playerInfo.m_FlagWorstLoss);
    }

    public void SetClickCallback(UnityAction<int> callback)
    {
        m_UnitClickCallback = callback;
    }

    public void SetSelected(bool selected)
    {
        m_GoSelected.SetActive(selected);
    }

    public void OnUnitClick()
    {
        if(m_UnitClickCallback != null)
        {
            // Reports the index set by SetPlayerInfo, which ClanWarMap.UnitClick uses to find the
            // slot.
            m_UnitClickCallback(m_PlayerInfo.m_Index); 
        }
    }

    void Start()
    {
    }
    void Update()
    {
    }
}
