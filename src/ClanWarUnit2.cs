/*
 * A map unit that labels a player by rank and name, colours the name by side, and marks the
 * current user. It shows a base image chosen by flag count and reports clicks by username.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class ClanWarUnit2 : MonoBehaviour
{
    public Text m_TextPlayerName;
    public ClanWarFlag m_WarFlag;
    public GameObject m_GoSelection;
    public GameObject m_GoFlagAni;
    [HideInInspector]
    public ClanWarPlayerInfo m_PlayerInfo;
    public UnityAction<string> m_UnitClickCallback;

    public List<Image> m_ImageBase = new List<Image>();

    public void SetPlayerInfo(ClanWarPlayerInfo playerInfo)
    {
        m_PlayerInfo = playerInfo;
        string name = playerInfo.m_PlayerName;
        // Names longer than 18 characters are cut to 15 plus "...", so a 20-character name is
        // shown as 18 characters.
        if (name.Length > 18)
        {
            name = name.Substring(0, 15) + "...";
        }
        m_TextPlayerName.text = (playerInfo.m_Index + 1) + ". " + name;
        // Enemies and allies get fixed, different name colours, given as 0..255 channel values
        // divided by 255.
        if (m_PlayerInfo.m_IsEnemy)
        {
            m_TextPlayerName.color = new Color(242 / 255f, 105 / 255f, 55 / 255f);
        }
        else
        {
            m_TextPlayerName.color = new Color(40 / 255f, 248 / 255f, 248 / 255f);
        }

        m_WarFlag.SetNumActiveFlag(playerInfo.m_FlagWorstLoss);

        // The selection marker here marks the current user, not the last clicked unit.
        if (playerInfo.m_Username.Equals(UserModel.getInstance().baseInfo.username))
        {
            m_GoSelection.SetActive(true);
        }
        else
        {
            m_GoSelection.SetActive(false);
        }

        // Base images are used only when exactly four are assigned. The flag count is clamped to
        // 0..3, and only the image at that index stays visible; for example, 5 flags shows image
        // 3.
        if (m_ImageBase.Count == 4)
        {
            int flagNum = playerInfo.m_FlagWorstLoss;
            if (flagNum < 0)
            {
                flagNum = 0;
            }
            if (flagNum > 3)
            {
                flagNum = 3;
            }
            // The flag animation object is turned off when any flag is taken. When the count is 0
            // it is left as it was.
            if (flagNum != 0 && m_GoFlagAni != null)
            {
                m_GoFlagAni.SetActive(false);
            }
            for (int i = 0; i < 4; i++)
            {
                if (i == flagNum)
                {
                    m_ImageBase[i].gameObject.SetActive(true);
                }
                else
                {
                    m_ImageBase[i].gameObject.SetActive(false);
                }
            }
        }

    }

    public void SetClickCallback(UnityAction<string> callback)
    {
        m_UnitClickCallback = callback;
    }

    public void OnUnitClick()
    {
        Debug.Log("------- Click on player :" + m_PlayerInfo.m_Username);
        if (m_UnitClickCallback != null)
        {
            // Passes the username rather than the index, matching the string callback type that
            // ClanChienScene.OnUnitClick takes.
            m_UnitClickCallback(m_PlayerInfo.m_Username);
        }
    }

    void Start()
    {
    }
    void Update()
    {
    }
}
