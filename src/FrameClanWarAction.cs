/*
 * Handles the clan war action bar: view switching, help, formation, member confirmation and the
 * activity log. View buttons call back into the scene singleton. A formation request records the
 * player first, so the later DAICHIEN_GET_TEAM reply can show that player's heroes. The reply and
 * the activity list both arrive through ProcessKEvent.
 */
using System.Collections.Generic;
using UnityEngine;

public class FrameClanWarAction : GameStateListener
{
    public GameObject m_ButtonViewMapAlly;
    public GameObject m_ButtonViewMapEnemy;
    public GameObject m_ButtonDoiHinh;
    public GameObject m_ButtonConfirmFormation;
    public FrameWarPlayerInfo m_FramePlayerInfo;
    public ClanChienScene m_Scene;
    [HideInInspector]
    ClanWarPlayerInfo mPlayerInfoView;
    // Use this for initialization
    void Start()
    {
        // The confirm button starts hidden. The scene shows it only when the server reports an
        // unconfirmed lineup.
        ShowButtonConfirmMember(false);
    }

    public void SetViewMode(ClanChienScene.MapViewMode viewMode)
    {
        // The ally view shows the formation button and the switch to the enemy map; the enemy view
        // shows only the switch back.
        if(viewMode == ClanChienScene.MapViewMode.VIEW_ALLY)
        {
            m_ButtonDoiHinh.SetActive(true);
            m_ButtonViewMapAlly.SetActive(false);
            m_ButtonViewMapEnemy.SetActive(true);
        }
        else
        {
            m_ButtonDoiHinh.SetActive(false);
            m_ButtonViewMapAlly.SetActive(true);
            m_ButtonViewMapEnemy.SetActive(false);
        }
    }

    public void ButtonViewAllyClick()
    {
        ClanChienScene.GetInstance().SetViewMode(ClanChienScene.MapViewMode.VIEW_ALLY);
    }

    public void ButtonViewEnemyClick()
    {
        ClanChienScene.GetInstance().SetViewMode(ClanChienScene.MapViewMode.VIEW_ENEMY);
    }

    public void ButtonHelpClick()
    {
        PopupGuideClanChien.ShowYourSelf();
    }

    public void ButtonDoiHinhClick()
    {
        MiniDaiChien model = UserModel.getInstance().miniDaichien;
        // Requests the current user's own formation, using the server id of clan 1.
        RequestTeamFormation(UserModel.getInstance().baseInfo.username, model.serverId1);//cái này phải lấy server id của Bang 1
    }

    public void ButtonConfirmMemberClick()
    {
        m_Scene.ShowMemberConfirmStatus();
    }

    public void ShowButtonConfirmMember(bool show)
    {
        m_ButtonConfirmFormation.SetActive(show);
    }

    /// <summary>
    /// The player must be in the scene's loaded list; otherwise only a toast is shown. The player
    /// is stored before the request, so the reply can be paired with them.
    /// </summary>
    public void RequestTeamFormation(string username, int serverId)
    {
        ClanWarPlayerInfo info = m_Scene.GetWarPlayerInfo(username);
        if(info != null)
        {
            mPlayerInfoView = info;
            Debug.Log("---------- Request team formation for user: " + username);
            GGHttpRequest.getInstance().getDaichienTeam(username, serverId);
        }
        else
        {
            Toast.show("Bạn không có trong danh sách thành viên tham chiến", 1.5f);
        }
    }

    public void ButtonThongTinClick()
    {
        GGHttpRequest.getInstance().getDaichienClanActivity();
    }

    public override void ProcessKEvent(int eventId, byte[] data)
    {
        base.ProcessKEvent(eventId, data);
        if (eventId == XConstant.DAICHIEN_GET_TEAM)
        {
            melrano.CommonVector cv = GGHttpRequest.parse<melrano.CommonVector>(data);
            List<HeroModel> lstHero = new List<HeroModel>();
            // Each hero takes 6 longs: id, slot, atk, def, hp and anger. For example, 12 longs
            // give 2 heroes.
            int num = cv.aLong.Count / 6;
            Debug.Log("------ num hero: " + num);
            for (int i = 0; i < cv.aLong.Count / 6; i++)
            {
                int id = (int)cv.aLong[i * 6];
                // Base data comes from the hero database by id, then the stats from the reply
                // overwrite the fields of the object returned by ShallowCopy.
                HeroModel hm = GGDataBase.getInstanse().getHero(id).ShallowCopy();
                hm.id = id;
                hm.slotNumber = (int)cv.aLong[i * 6 + 1];
                hm.atk = (int)cv.aLong[i * 6 + 2];
                hm.def = (int)cv.aLong[i * 6 + 3];
                hm.hp = (int)cv.aLong[i * 6 + 4];
                hm.anger = (int)cv.aLong[i * 6 + 5];

                lstHero.Add(hm);
            }
            bool canInsert = false;
            Debug.Log("------ is null:" + (mPlayerInfoView == null));
            if (mPlayerInfoView != null)
            {
                // Editing is allowed only when the viewed player is the current user.
                if (UserModel.getInstance().baseInfo.username.Equals(mPlayerInfoView.m_Username))
                {
                    canInsert = true;
                }
                PopupClanChienFormation.ShowYourself(mPlayerInfoView, lstHero, canInsert);
            }
        }
        else if(eventId == XConstant.DAICHIEN_CLAN_ACTIVITY)
        {
            melrano.ListCommonVector list = GGHttpRequest.parse<melrano.ListCommonVector>(data);
            // An empty list means no battles yet and gets a toast instead of the popup.
            if(list.aVector.Count == 0)
            {
                Toast.show("Chưa có trận đánh nào diễn ra", 1.5f);
            }
            else
            {
                Debug.Log("--------- Show clan war activity");
                PopupClanWarActivity.ShowYourself(list);
            }
        }
    }
}
