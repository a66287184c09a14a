/*
 * Runs the clan war screen. Start records the singleton, applies the ally view and asks the server
 * for both clans' members. Server replies arrive in ProcessKEvent, which fills both maps and the
 * shared player list and updates the progress bars and stage text. It also handles member
 * confirmation, status, attack and reward data. ClanChienScene.SetViewMode and
 * ClanChienScene.GetWarPlayerInfo are used by the action frame. Map clicks come back through
 * OnUnitClick, which looks the player up by username.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using melrano;
using ProtoBuf;
using UnityEngine;
using UnityEngine.UI;


public class ClanChienScene : GameStateListener
{
    /// <summary>
    /// Holds the view-switch, formation and confirm buttons, and also receives the team and
    /// activity replies.
    /// </summary>
    public FrameClanWarAction m_FrameAction;
    public FrameWarPlayerInfo m_FramePlayerInfo;
    public FrameWarClanInfo m_FrameClanInfo;

    public ScrollClanWarMap2 m_ScrollMapEnemy;
    public ScrollClanWarMap2 m_ScrollMapAlly;

    public GameObject m_GoMapContainer;
    /// <summary>
    /// Starts true and is set to false only by the DAICHIEN_CLAN_MEMBER_NOT_CONFIRM event. While
    /// true, loading members warns the current user if they are not on the ally list.
    /// </summary>
    [HideInInspector]
    public bool m_HasConfirmWarMember = true;
    public enum ClanWarStage
    {
        STAGE_PREPARE = 1,
        STAGE_WAR = 2
    }
    /// <summary>
    /// Set in Start, so GetInstance returns null until this scene has started.
    /// </summary>
    private static ClanChienScene m_Instance;
    public enum MapViewMode
    {
        VIEW_ALLY = 0,
        VIEW_ENEMY = 1
    }
    private MapViewMode m_ViewMode = MapViewMode.VIEW_ALLY;
    public WarMapContainer m_MapContainer;
    /// <summary>
    /// Allies and enemies from every member load are appended here. GetWarPlayerInfo searches this
    /// list when a unit is clicked or a formation is requested.
    /// </summary>
    private List<ClanWarPlayerInfo> m_LstAllPlayer = new List<ClanWarPlayerInfo>();

    void Start()
    {
        m_Instance = this;
        // Runs before the member request. SetViewMode either draws the stage header from the
        // cached model or asks for the status first.
        SetViewMode(MapViewMode.VIEW_ALLY);
        GGHttpRequest.getInstance().getDaichienClanMem(UserModel.getInstance().miniDaichien.clanId1, UserModel.getInstance().miniDaichien.clanId2);
    }
    /// <summary>
    /// Waits half a second, then fills each map with 14 players built by ClanWarPlayerInfo(i,
    /// isEnemy). Both sides are also appended to m_LstAllPlayer, so clicks can find them.
    /// </summary>
    IEnumerator DelayTestInitPlayer()
    {
        yield return new WaitForSeconds(0.5f);
        List<ClanWarPlayerInfo> lstE = new List<ClanWarPlayerInfo>();
        List<ClanWarPlayerInfo> lstA = new List<ClanWarPlayerInfo>();
        for (int i = 0; i < 14; i++)
        {
            lstE.Add(new ClanWarPlayerInfo(i, true));
            lstA.Add(new ClanWarPlayerInfo(i, false));
        }
        m_ScrollMapAlly.SetListPlayerInfo(lstA, OnUnitClick);
        m_ScrollMapEnemy.SetListPlayerInfo(lstE, OnUnitClick, true);
        m_LstAllPlayer.AddRange(lstA);
        m_LstAllPlayer.AddRange(lstE);
    }

    /// <summary>
    /// Switches the action buttons, the player frame and the visible map, and refreshes the header
    /// from the cached model. If no model is cached yet, it requests the status instead.
    /// </summary>
    public void SetViewMode(MapViewMode mode)
    {
        
        m_ViewMode = mode;
        m_FrameAction.SetViewMode(mode);
        m_FramePlayerInfo.SetViewMode(mode);

        if (UserModel.getInstance().miniDaichien == null)
        {
            GGHttpRequest.getInstance().getDaichienStatus();
        }
        else
        {
            initData();
        }
        
        if (mode == MapViewMode.VIEW_ALLY)
        {
            m_MapContainer.ShowAllyMap();
        }
        else
        {
            m_MapContainer.ShowEnemyMap();
        }
    }

    /// <summary>
    /// Linear search that returns the first player whose username matches exactly, or null if none
    /// does.
    /// </summary>
    public ClanWarPlayerInfo GetWarPlayerInfo(string username)
    {
        Debug.Log("------- get info player: " + username + " / " + m_LstAllPlayer.Count);
        foreach (var item in m_LstAllPlayer)
        {
            if (item.m_Username.Equals(username))
            {
                return item;
            }
        }
        return null;
    }

    /// <summary>
    /// Non-admins only get a toast. Admins send a request, and the reply arrives as
    /// DAICHIEN_CLAN_NEED_CONFIRM_MEMBER.
    /// </summary>
    public void ShowMemberConfirmStatus()
    {
        if (!UserModel.getInstance().isClanAdmin)
        {
            Toast.show("Đội hình ra trận vẫn chưa được bang chủ xác nhận", 1.5f);
            return;
        }

        GGHttpRequest.getInstance().daichienGetClanMemberToConfirm();
    }

    void initData()
    {
        MiniDaiChien model = UserModel.getInstance().miniDaichien;
        // Only status 2 counts as the war stage; any other value is shown as preparation.
        ClanWarStage stage = model.status == 2 ? ClanWarStage.STAGE_WAR : ClanWarStage.STAGE_PREPARE;
        m_FramePlayerInfo.SetWarStage(stage);

        if (stage == ClanWarStage.STAGE_WAR)
        {
            m_FrameClanInfo.m_TextWarStage.text = "Đang chiến tranh";
            // Turns left is 2 minus attacks used; for example, atkNo 1 shows 1.
            m_FrameClanInfo.m_TextPlayerTurn.text = "Lượt đánh còn lại: " + (2 - model.atkNo);
        }
        else
        {
            m_FrameClanInfo.m_TextWarStage.text = "Đang chuẩn bị";
            m_FrameClanInfo.m_TextPlayerTurn.text = string.Empty;
        }

        m_FrameClanInfo.SetCountDown(model.timeWar);
        m_FrameClanInfo.m_InfoAlly.SetClanInfo(model.clanName1, model.clanFlag1);
        m_FrameClanInfo.m_InfoEnemy.SetClanInfo(model.clanName2, model.clanFlag2);
    }

    void Update()
    {
    }

    public override void ProcessKEvent(int eventId, byte[] data)
    {
        // The base listener runs first, then each event id is handled by at most one branch.
        base.ProcessKEvent(eventId, data);
        if (eventId == XConstant.DAICHIEN_CLAN_MEMBER_NOT_CONFIRM)
        {
            m_HasConfirmWarMember = false;
            m_FrameAction.ShowButtonConfirmMember(true);
            ShowMemberConfirmStatus();
        }
        else if (eventId == XConstant.DAICHIEN_CLAN_NEED_CONFIRM_MEMBER)
        {
            // Vector 0 carries the member cap in aLong[0]. Each later vector is one member:
            // username in aString[0], position in aLong[0], power in aLong[1].
            ListCommonVector list = GGHttpRequest.parse<ListCommonVector>(data);
            CommonVector maxMemberCv = list.aVector[0];
            int maxMemberInWar = (int)maxMemberCv.aLong[0];
            List<PopupClanChienMember.MemberJoinWar> lstInfo = new List<PopupClanChienMember.MemberJoinWar>();
            int numSelected = 0;
            for (int i = 1; i < list.aVector.Count; i++)
            {
                CommonVector cv = list.aVector[i];
                List<long> aLong = cv.aLong;
                List<string> aStr = cv.aString;
                string username = aStr[0];
                int pos = (int)aLong[0];
                int power = (int)aLong[1];
                PopupClanChienMember.MemberJoinWar minfo = new PopupClanChienMember.MemberJoinWar(pos, username, power);
                // Pre-selects members in the order received until the cap is reached. With a cap
                // of 3 and 5 members, the first 3 start selected.
                if (numSelected < maxMemberInWar)
                {
                    numSelected++;
                    minfo.m_Selected = true;
                }
                lstInfo.Add(minfo);
            }
            PopupClanChienMember.ShowYourself(maxMemberInWar, lstInfo);
        }
        else if (eventId == XConstant.DAICHIEN_STATUS)
        {
            CommonVector cv = GGHttpRequest.parse<CommonVector>(data);
            UserModel.getInstance().miniDaichien.parseData(cv);
        }
        else if (eventId == XConstant.DAICHIEN_CLAN_MEMBER)
        {
            ListCommonVector list = GGHttpRequest.parse<ListCommonVector>(data);
            // Exactly two vectors are expected, ally then enemy. Any other count only shows an
            // error toast.
            if (list.aVector.Count == 2)
            {
                List<ClanWarPlayerInfo> allies = ParserListWarPlayer(list.aVector[0], false);
                List<ClanWarPlayerInfo> enemies = ParserListWarPlayer(list.aVector[1], true);
                Debug.Log("------ num ally/enemy : " + allies.Count + "/" + enemies.Count);
                m_ScrollMapAlly.SetListPlayerInfo(allies, OnUnitClick);
                m_ScrollMapEnemy.SetListPlayerInfo(enemies, OnUnitClick, true);
                m_LstAllPlayer.AddRange(allies);
                m_LstAllPlayer.AddRange(enemies);

                int num = allies.Count;
                MiniDaiChien model = UserModel.getInstance().miniDaichien;
                // Each member gets two attacks, so the total is allies times 2. For example, 10
                // allies with totalAtk1 7 shows "7/20". The enemy total also uses the ally count.
                string allyTurn = model.totalAtk1 + "/" + (num * 2);
                string enemyTurn = model.totalAtk2 + "/" + (num * 2);
                // The flag goal is three per ally member. For example, 12 flags against 10 allies
                // gives 12/30 = 0.4. ClanWarInfo.SetWarProgress clamps the result to 0..1.
                float progressAlly = model.clanFlag1 * 1f / (num * 3);
                float progressEnemy = model.clanFlag2 * 1f / (num * 3);
                Debug.Log("------------ War clan progress 1: " + model.clanFlag1 + "/" + (num * 3));
                m_FrameClanInfo.m_InfoAlly.SetWarProgress(allyTurn, progressAlly);
                m_FrameClanInfo.m_InfoEnemy.SetWarProgress(enemyTurn, progressEnemy);
                if (m_HasConfirmWarMember)
                {
                    bool hasMe = false;
                    foreach (var item in allies)
                    {
                        if (item.m_Username.Equals(UserModel.getInstance().baseInfo.username))
                        {
                            hasMe = true;
                            break;
                        }
                    }
                    if (!hasMe)
                    {
                        Toast.show("Bạn không có tên trong danh sách tham chiến", 1.5f);
                    }
                }
            }
            else
            {
                Toast.show("Lỗi tải thành viên clan", 1.5f);
            }
        }
        else if (eventId == XConstant.DAICHIEN_CLAN_MEMBER_NEW)
        {
            // Same handling as DAICHIEN_CLAN_MEMBER. The only difference is that each player
            // record uses the wider layout read by ParserListWarPlayerNew.
            ListCommonVector list = GGHttpRequest.parse<ListCommonVector>(data);
            if (list.aVector.Count == 2)
            {
                List<ClanWarPlayerInfo> allies = ParserListWarPlayerNew(list.aVector[0], false);
                List<ClanWarPlayerInfo> enemies = ParserListWarPlayerNew(list.aVector[1], true);
                Debug.Log("------ num ally/enemy : " + allies.Count + "/" + enemies.Count);
                m_ScrollMapAlly.SetListPlayerInfo(allies, OnUnitClick);
                m_ScrollMapEnemy.SetListPlayerInfo(enemies, OnUnitClick, true);
                m_LstAllPlayer.AddRange(allies);
                m_LstAllPlayer.AddRange(enemies);

                int num = allies.Count;
                MiniDaiChien model = UserModel.getInstance().miniDaichien;
                string allyTurn = model.totalAtk1 + "/" + (num * 2);
                string enemyTurn = model.totalAtk2 + "/" + (num * 2);
                float progressAlly = model.clanFlag1 * 1f / (num * 3);
                float progressEnemy = model.clanFlag2 * 1f / (num * 3);
                Debug.Log("------------ War clan progress 1: " + model.clanFlag1 + "/" + (num * 3));
                m_FrameClanInfo.m_InfoAlly.SetWarProgress(allyTurn, progressAlly);
                m_FrameClanInfo.m_InfoEnemy.SetWarProgress(enemyTurn, progressEnemy);
                if (m_HasConfirmWarMember)
                {
                    bool hasMe = false;
                    foreach (var item in allies)
                    {
                        if (item.m_Username.Equals(UserModel.getInstance().baseInfo.username))
                        {
                            hasMe = true;
                            break;
                        }
                    }
                    if (!hasMe)
                    {
                        Toast.show("Bạn không có tên trong danh sách tham chiến", 1.5f);
                    }
                }
            }
            else
            {
                Toast.show("Lỗi tải thành viên clan", 1.5f);
            }
        }
        else if (eventId == XConstant.DAICHIEN_AFTER_ATTACK)
        {
            CommonVector list = GGHttpRequest.parse<CommonVector>(data);
            // Only the first long is kept, as the model's stealFlag.
            UserModel.getInstance().miniDaichien.stealFlag = (int)list.aLong[0];
        }
        else if (eventId == XConstant.DAICHIEN_REWARD)
        {
            CommonVector list = GGHttpRequest.parse<CommonVector>(data);
            // The raw vector is cached on the model before the reward popup is shown.
            UserModel.getInstance().miniDaichien.reward = list;
            PopupClanChienReward.ShowYourSelf(list);

        }
    }

    /// <summary>
    /// Receives a username from the map units and shows that player in the info frame. Unknown
    /// names are ignored.
    /// </summary>
    void OnUnitClick(string username)
    {
        Debug.Log("----- Unit click: " + username);
        ClanWarPlayerInfo info = GetWarPlayerInfo(username);
        if(info != null)
        {
            m_FramePlayerInfo.ShowPlayer(info);
        }
    }

    /// <summary>
    /// Each player takes 5 strings and 10 longs, and the player count comes from the string count
    /// alone. For example, 15 strings give 3 players and need at least 30 longs. The index i
    /// becomes m_Index, and the clan id and name are taken from the cached model's side 1 or side
    /// 2.
    /// </summary>
    List<ClanWarPlayerInfo> ParserListWarPlayer(CommonVector cv, bool isEnemy)
    {
        List<ClanWarPlayerInfo> lst = new List<ClanWarPlayerInfo>();

        for (int i = 0; i < cv.aString.Count / 5; i++)
        {
            ClanWarPlayerInfo info = new ClanWarPlayerInfo();
            info.m_Index = i;
            if (isEnemy)
            {
                info.m_ClanId = UserModel.getInstance().miniDaichien.clanId2;
                info.m_ClanName = UserModel.getInstance().miniDaichien.clanName2;
            }
            else
            {
                info.m_ClanId = UserModel.getInstance().miniDaichien.clanId1;
                info.m_ClanName = UserModel.getInstance().miniDaichien.clanName1;
            }
            info.m_IsEnemy = isEnemy;
            info.m_Username = cv.aString[i * 5];
            info.m_PlayerName = cv.aString[i * 5 + 1];
            info.m_OpponentNameWorstLoss = cv.aString[i * 5 + 2];
            info.m_OpponentName1 = cv.aString[i * 5 + 3];
            info.m_OpponentName2 = cv.aString[i * 5 + 4];

            info.m_UserId = (int)cv.aLong[i * 10];
            info.m_DonatedUnitId = (int)cv.aLong[i * 10 + 1];
            info.m_DonatedUnitLevel = (int)cv.aLong[i * 10 + 2];
            info.m_FlagWorstLoss = (int)cv.aLong[i * 10 + 3];
            info.m_OpponentWinFlag1 = (int)cv.aLong[i * 10 + 4];
            info.m_OpponentWinFlag2 = (int)cv.aLong[i * 10 + 5];
            info.m_Level = (int)cv.aLong[i * 10 + 6];
            info.m_Rank = (int)cv.aLong[i * 10 + 7];
            info.m_Role = (int)cv.aLong[i * 10 + 8];
            info.m_NganLongLenh = (int)cv.aLong[i * 10 + 9];

            lst.Add(info);
        }
        return lst;
    }

    /// <summary>
    /// Same string layout, but each player takes 16 longs. The first 10 match the old layout, slot
    /// 10 is m_LucChien and slots 11 to 15 are five hero ids. For example, player 2 starts at long
    /// 32 and its hero ids are at 43 to 47.
    /// </summary>
    List<ClanWarPlayerInfo> ParserListWarPlayerNew(CommonVector cv, bool isEnemy)
    {
        List<ClanWarPlayerInfo> lst = new List<ClanWarPlayerInfo>();

        for (int i = 0; i < cv.aString.Count / 5; i++)
        {
            ClanWarPlayerInfo info = new ClanWarPlayerInfo();
            info.m_Index = i;
            if (isEnemy)
            {
                info.m_ClanId = UserModel.getInstance().miniDaichien.clanId2;
                info.m_ClanName = UserModel.getInstance().miniDaichien.clanName2;
            }
            else
            {
                info.m_ClanId = UserModel.getInstance().miniDaichien.clanId1;
                info.m_ClanName = UserModel.getInstance().miniDaichien.clanName1;
            }
            info.m_IsEnemy = isEnemy;
            info.m_Username = cv.aString[i * 5];
            info.m_PlayerName = cv.aString[i * 5 + 1];
            info.m_OpponentNameWorstLoss = cv.aString[i * 5 + 2];
            info.m_OpponentName1 = cv.aString[i * 5 + 3];
            info.m_OpponentName2 = cv.aString[i * 5 + 4];

            info.m_UserId = (int)cv.aLong[i * 16];
            info.m_DonatedUnitId = (int)cv.aLong[i * 16 + 1];
            info.m_DonatedUnitLevel = (int)cv.aLong[i * 16 + 2];
            info.m_FlagWorstLoss = (int)cv.aLong[i * 16 + 3];
            info.m_OpponentWinFlag1 = (int)cv.aLong[i * 16 + 4];
            info.m_OpponentWinFlag2 = (int)cv.aLong[i * 16 + 5];
            info.m_Level = (int)cv.aLong[i * 16 + 6];
            info.m_Rank = (int)cv.aLong[i * 16 + 7];
            info.m_Role = (int)cv.aLong[i * 16 + 8];
            info.m_NganLongLenh = (int)cv.aLong[i * 16 + 9];
            info.m_LucChien = (int)cv.aLong[i * 16 + 10];
            List<int> lstHeroId = new List<int>();
            for (int j = 1; j <= 5; j++)
            {
                lstHeroId.Add((int)cv.aLong[i * 16 + 10 + j]);
            }
            info.m_ListHerosId = lstHeroId;

            lst.Add(info);
        }
        return lst;
    }

    /// <summary>
    /// Lets other frames, such as the action buttons, reach the scene that last started.
    /// </summary>
    public static ClanChienScene GetInstance()
    {
        return m_Instance;
    }
}
