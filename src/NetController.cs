/*
 * Queues incoming server packages and applies them to the game state, and also runs the loading
 * overlays, scene changes and local notifications. addPackage puts packages on a list, and Update
 * takes them off one at a time whenever no scene change is running. processPackage then decodes
 * each one by its event id into the shared UserModel singleton and hands it on to every active
 * GameStateListener in Game.Instance.handler. Two overlays are driven from here: a delayed loading
 * indicator that gives up after MAX_TIME_LOADING seconds, and a scene-transition overlay whose
 * coroutines hold isChangeScene true so the queue waits until the new scene is up. processHTTP
 * sends HTTP replies to listeners by a URL substring, or shows the server's error text. Pausing or
 * quitting the app cancels all local notifications and schedules new ones from the time of day and
 * the stored user timers.
 */
using Assets.SimpleAndroidNotifications;
using SimpleJSON;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Awake registers each instance as Game.Instance.netControl and marks its root as persistent
/// across scene loads. Code elsewhere, including this class's own LoadScene helper, reaches the
/// controller through that reference.
/// </summary>
public class NetController : MonoBehaviour
{
    /// <summary>
    /// The number of seconds the loading indicator may stay visible before Update treats the
    /// request as lost. Update compares it with timeLoading, which grows by Time.deltaTime each
    /// frame.
    /// </summary>
    public static float MAX_TIME_LOADING = 10f;

    [SerializeField]
    private Animator m_AnimLoading;

    [SerializeField]
    private Animator m_AnimLoadingScene;

    [SerializeField]
    private Canvas m_Canvas;

    /// <summary>
    /// Holds the last scene name that loadScene committed to. It is compared against new requests,
    /// read by the loadScene coroutine, and checked on timeout to tell whether the load already
    /// happened.
    /// </summary>
    private string nextScene = string.Empty;

    /// <summary>
    /// Set true when an animated transition starts and set false by endChangeScene. While it is
    /// true, Update leaves queued packages untouched, so none are applied to a scene that is being
    /// replaced.
    /// </summary>
    private bool isChangeScene;

    /// <summary>
    /// The seconds the loading indicator has been visible. It is reset to 0 by hideLoading and when
    /// the timeout fires.
    /// </summary>
    private float timeLoading;

    /// <summary>
    /// A callback run once when the loading timeout fires, then set to null. Only the callback from
    /// the latest registration is kept.
    /// </summary>
    private OnPublicNoDataCallback cannotReceiveDataCB;

    private static OnPublicDataCallback ub;

    /// <summary>
    /// A first-in, first-out queue. addPackage appends to the end and Update removes from index 0,
    /// so packages are processed in the order they arrived.
    /// </summary>
    private List<PackageData> lstPackageData = new List<PackageData>();

    /// <summary>
    /// Replaces any callback registered earlier. Nothing calls it unless the loading timeout fires
    /// before it is cleared.
    /// </summary>
    public void onCannotReceiveDataCallback(OnPublicNoDataCallback func)
    {
        this.cannotReceiveDataCB = func;
    }

    /// <summary>
    /// Shows the indicator at once with the "def" animation and switches to the "loading" animation
    /// after delay seconds. hideLoading can cancel the switch before then. timeLoading counts from
    /// the moment the object is active, so the delay uses up part of the timeout.
    /// </summary>
    public void showLoading(float delay)
    {
        // A second call while the indicator is visible neither restarts the delay nor schedules
        // another switch.
        if (this.m_AnimLoading.gameObject.activeSelf)
        {
            return;
        }
        Util.showGo(this.m_AnimLoading.gameObject);
        this.m_AnimLoading.Play("def");
        // Invoke finds the method by its name string, so renaming showLoadingNow would silently
        // stop the switch. The CancelInvoke calls in this class use the same string.
        base.Invoke("showLoadingNow", delay);
    }

    public void showLoading()
    {
        // Uses a one-second delay before the "loading" animation is played.
        this.showLoading(1f);
    }

    public void showLoadingNow()
    {
        // Cancels the pending delayed call so that calling this directly does not play "loading" a
        // second time when the timer runs out.
        base.CancelInvoke("showLoadingNow");
        Util.showGo(this.m_AnimLoading.gameObject);
        this.m_AnimLoading.Play("loading");
    }

    public void hideLoading()
    {
        base.CancelInvoke("showLoadingNow");
        // Resets the timer so the next showLoading gets the full MAX_TIME_LOADING before the
        // timeout.
        this.timeLoading = 0f;
        Util.hideGo(this.m_AnimLoading.gameObject);
    }

    /// <summary>
    /// Changes scene with or without the transition overlay. A request is ignored when its name
    /// equals the one already stored in nextScene, or when an animated change is asked for while
    /// the overlay is still active.
    /// </summary>
    public void loadScene(string nextScene, bool isShowAnim = true)
    {
        if (!this.nextScene.Equals(nextScene))
        {
            bool shouldLoad = true;
            // On the hero-card sorting scene, a finished sort takes over navigation. The target is
            // saved in UserModel.User.nextScene and onSortHeroCardDone is called, and this method
            // does not load anything itself. If the sort is not finished, loading goes ahead as
            // usual.
            if (this.isSameScene("SortHeroCard"))
            {
                // Expects a GameObject named "Script" carrying a SortCardScene in that scene.
                SortCardScene sortScene = GameObject.Find("Script").GetComponent<SortCardScene>();
                if (sortScene.sorted)
                {
                    UserModel.User.nextScene = nextScene;
                    sortScene.onSortHeroCardDone();
                    shouldLoad = false;
                }
            }
            if (isShowAnim)
            {
                if (shouldLoad && !this.m_AnimLoadingScene.gameObject.activeSelf)
                {
                    Util.showGo(this.m_AnimLoadingScene.gameObject);
                    // The coroutine started below waits 0.1 s before loading, which gives the
                    // "start" animation time to play.
                    this.m_AnimLoadingScene.Play("start");
                    // nextScene is stored before the coroutine starts, because the coroutine reads
                    // the target from this field and not from the parameter.
                    this.nextScene = nextScene;
                    this.isChangeScene = true;
                    base.StartCoroutine(this.loadScene());
                }
            }
            else if (shouldLoad)
            {
                // A plain load leaves isChangeScene false, so Update keeps draining packages and
                // shows no overlay.
                this.nextScene = nextScene;
                SceneManager.LoadScene(nextScene);
            }
        }
    }


    public bool isSameScene(string sceneName)
    {
        // Compares the exact name of the active scene, so a case difference counts as a different
        // scene.
        return SceneManager.GetActiveScene().name.Equals(sceneName);
    }

    /// <summary>
    /// The transition steps: a short pause, then the load, one frame of waiting, a camera fix, and
    /// then the closing animation.
    /// </summary>
    private IEnumerator loadScene()
    {
        yield return new WaitForSeconds(0.1f);
        // Reads the field rather than a parameter. If loadScene or the timeout changes nextScene
        // before this line runs, the newer value is loaded.
        SceneManager.LoadScene(this.nextScene);
        // SceneManager.LoadScene finishes on the following frame. Waiting one frame lets the new
        // scene's main camera exist before it is assigned.
        yield return null;
        // Only a null camera is replaced. If the camera from the old scene has been destroyed,
        // Unity's overloaded comparison with null also reports it as null.
        if (this.m_Canvas.worldCamera == null)
        {
            this.m_Canvas.worldCamera = CameraManager.Cam.main;
        }
        // Runs the closing animation as a separate coroutine, which lets the timeout path in
        // Update start it directly when the scene has already been loaded.
        base.StartCoroutine(this.endChangeScene());
    }

    /// <summary>
    /// Closes the transition. It plays "end", hides the overlay after 0.1 s and sets isChangeScene
    /// back to false, which lets Update resume the package queue. After that it shows effects for
    /// the user events collected in the meantime.
    /// </summary>
    private IEnumerator endChangeScene()
    {
        this.m_AnimLoadingScene.Play("end");
        yield return new WaitForSeconds(0.1f);
        Util.hideGo(this.m_AnimLoadingScene.gameObject);
        // From this point Update may process packages again, so anything queued during the
        // transition is applied to the new scene.
        this.isChangeScene = false;
        // Goes through the queued event codes in order. A NEW_MAP code creates a popup under
        // Util.CanvasPopupPanel. LEVEL_UP and any other code are only logged.
        for (int i = 0; i < UserModel.getInstance().eventEffect.lstEvent.Count; i++)
        {
            int item = UserModel.getInstance().eventEffect.lstEvent[i];
            UnityEngine.Debug.Log(item);
            if (item != UserEventEffect.LEVEL_UP)
            {
                if (item == UserEventEffect.NEW_MAP)
                {
                    GameObject effectMap = Util.createPrefabWithParent("Prefabs/EffectGame/NewMap", Util.CanvasPopupPanel);
                    // The popup text is built from the name of the map that UserModel.mapNow
                    // points to, looked up in GGDataBase. The map is read when the effect is
                    // shown, not when the event was recorded.
                    effectMap.GetComponentInChildren<Text>().text = "Mở bản đồ \n<size='35'>" + GGDataBase.DB.getMap(UserModel.getInstance().mapNow.idMap).name + "</size>";
                }
            }
        }
        // Clears every event once the loop finishes, including those it did not act on, so no
        // event is shown twice.
        UserModel.getInstance().eventEffect.lstEvent.Clear();
    }

    public void addPackage(int eventId, byte[] data)
    {
        // Only stores the package. It is decoded later in Update, once no scene change is running.
        this.lstPackageData.Add(new PackageData(eventId, data));
    }

    /// <summary>
    /// Chooses a branch by event id. The branch parses data into one of the melrano message types
    /// and writes the results into UserModel or opens a popup. Afterwards the raw package is passed
    /// on to the active listeners. Many branches read fixed indexes of aLong or aString without
    /// checking their length, so the server layout for each event must match.
    /// </summary>
    public void processPackage(int eventId, byte[] data)
    {
        if (eventId == XConstant.ACT_TOAST)
        {
            melrano.CommonVector response = GGHttpRequest.parse<melrano.CommonVector>(data);
            // Shows the first string of the vector for 1.5 seconds.
            Toast.show(response.aString[0], 1.5f);
        }
        else if (eventId == XConstant.HERO_FULL_INFO)
        {
            melrano.UserData response = GGHttpRequest.parse<melrano.UserData>(data);
            // Each hero in the message is parsed and added through UserModel.User.addHero. The
            // hero collection is not cleared first.
            for (int i = 0; i < response.aHero.Count; i++)
            {
                melrano.PbHero pbHero = response.aHero[i];
                HeroModel heroData = HeroModel.parse(pbHero, true);
                UserModel.User.addHero(heroData);
            }
        }
        else if (eventId == XConstant.LIST_SKIN_HERO)
        {
            melrano.CommonVector response = GGHttpRequest.parse<melrano.CommonVector>(data);
            // The skin list is rebuilt from scratch. aLong is read in triples of skin id, expiry
            // and used index. For example, [5, 1000, 0, 7, 0, 1] gives skin 5 with expiry 1000 and
            // skin 7 with index 1. A count that is not a multiple of three reads past the end.
            UserModel.getInstance().dataSkin.Clear();
            Debug.Log("SKIN: " + response.aLong.Count);
            for (int j = 0; j < response.aLong.Count; j += 3)
            {
                int skinId = (int)response.aLong[j];
                long expired = response.aLong[j + 1];
                int indexUsed = (int)response.aLong[j + 2];
                // Works on a shallow copy so the per-user fields set below do not change the
                // shared database record.
                SkinModel skinModel = GGDataBase.getInstanse().getSkin(skinId).ShallowCopy();
                Debug.Log("SKIN: " + skinModel.name);
                if (skinModel != null)
                {
                    skinModel.indexUsed = indexUsed;
                    skinModel.expired = expired;
                    skinModel.creatorType = Creator.SKIN_HERO2;
                }
                UserModel.User.addSkin(skinModel);
            }
            // Tells other code that the full skin list has arrived.
            UserModel.getInstance().getAllSkinHero = true;
        }
        else if (eventId == XConstant.RECEIVE_ITEM)
        {
            UserModel.User.receiveItem = GGHttpRequest.parse<melrano.CommonVector>(data);
        }
        else if (eventId == XConstant.KUNGFU_SEIZE)
        {
            melrano.CommonVector response = GGHttpRequest.parse<melrano.CommonVector>(data);
            // aLong[0] is the id of the kung-fu soul. The soul count goes down by one only if the
            // model's resKey and numberSoul are both positive.
            KungFuModel kungFu = UserModel.User.getKungFuSoul((int)response.aLong[0]);
            if (kungFu.resKey > 0 && kungFu.numberSoul > 0)
            {
                kungFu.numberSoul--;
            }
            PopupConfirm.showYourSelf(response.aString[0], "Đóng", string.Empty, null, null, null, null);
        }
        else if (eventId == XConstant.NEED_NAP || eventId == XConstant.NEED_BUY)
        {
            // The message is parsed but not used. The same popup appears for both event ids, and
            // its confirm action opens the store popup with argument 2.
            GGHttpRequest.parse<melrano.CommonVector>(data);
            PopupConfirm.showYourSelf("Yêu cầu nạp thêm vàng!", "Đồng ý", "Hủy bỏ", delegate
            {
                PopupBenifetStoreIAP.ShowYourself(2);
            }, null, null, null);
        }
        else if (eventId == XConstant.CLOSE_TAB)
        {
            melrano.CommonVector response = GGHttpRequest.parse<melrano.CommonVector>(data);
            // Replaces the locked-tab list with every value in aLong, in order.
            UserModel.User.lstBGTabLock.Clear();
            for (int k = 0; k < response.aLong.Count; k++)
            {
                UserModel.User.lstBGTabLock.Add((int)response.aLong[k]);
            }
        }
        else if (eventId == XConstant.USER_VIP)
        {
            // aLong is read by position: gold for the next VIP, the VIP id, maximum strength, the
            // auto time, and three percentage bonuses, in indexes 0 to 6.
            melrano.CommonVector response = GGHttpRequest.parse<melrano.CommonVector>(data);
            UserModel.User.baseInfo.goldNextVip = response.aLong[0];
            UserModel.User.baseInfo.vipId = (int)response.aLong[1];
            UserModel.User.baseInfo.strengthMax = (int)response.aLong[2];
            UserModel.User.timeAuto = (int)response.aLong[3];
            UserModel.User.percentUpGem = (int)response.aLong[4];
            UserModel.User.percentUpVoCong = (int)response.aLong[5];
            UserModel.User.percentUpItemx2 = (int)response.aLong[6];
        }
        else if (eventId == XConstant.ACTION_NAPTHE)
        {
            melrano.CommonVector response = GGHttpRequest.parse<melrano.CommonVector>(data);
            // Sets the gold balance from aLong[0] and shows the server's message.
            UserModel.User.baseInfo.gold = response.aLong[0];
            PopupConfirm.showYourSelf(response.aString[0], "Đóng", string.Empty, null, null, null, null);
        }
        else if (eventId == XConstant.NOTIFI_CHAT)
        {
            melrano.CommonVector response = GGHttpRequest.parse<melrano.CommonVector>(data);
            // The four counters are added to the unread count, not assigned to it. For example,
            // [2, 1, 0, 3] raises it by 6.
            UserModel.User.newChatNotify += (int)response.aLong[0];
            UserModel.User.newChatNotify += (int)response.aLong[1];
            UserModel.User.newChatNotify += (int)response.aLong[2];
            UserModel.User.newChatNotify += (int)response.aLong[3];
            // The clan flag is only set to true here, never to false.
            if ((int)response.aLong[1] > 0)
            {
                UserModel.User.m_IsnoteClan = true;
            }
        }
        else if (eventId == XConstant.UPGRADE_USER_GOLD)
        {
            melrano.CommonVector response = GGHttpRequest.parse<melrano.CommonVector>(data);
            UserModel.User.baseInfo.gold = response.aLong[0];
        }
        else if (eventId == XConstant.UPGRADE_USER_SILVER)
        {
            melrano.CommonVector response = GGHttpRequest.parse<melrano.CommonVector>(data);
            UserModel.User.baseInfo.silver = response.aLong[0];
        }
        else if (eventId == XConstant.ACTION_REQUIRE_LOGIN)
        {
            // The confirm action rebuilds the user model before going back to the login scene with
            // the transition animation.
            PopupConfirm.showYourSelf("Bạn cần đăng nhập!", "Đồng ý", string.Empty, delegate (object data1)
            {
                UserModel.recreateModel();
                this.loadScene("LoginScene", true);
            }, null, null, null);
        }
        else if (eventId == XConstant.ACTION_MSG_SLIDER)
        {
            melrano.CommonVector response = GGHttpRequest.parse<melrano.CommonVector>(data);
            SlideMessage.showYourSelf(response.aString);
        }
        else if (eventId == XConstant.ACTION_MSG_POPUP)
        {
            melrano.CommonVector response = GGHttpRequest.parse<melrano.CommonVector>(data);
            // Shows the popup 0.3 s later through a coroutine on this component.
            base.StartCoroutine(this.DelayShowMessage(0.3f, response.aString[0]));
        }
        else if (eventId == XConstant.CLAN_RECIEVE_TROOP)
        {
            melrano.CommonVector response = GGHttpRequest.parse<melrano.CommonVector>(data);
            // Stores the supporting hero's id and its owner's name. The database lookup of the
            // hero name is never used afterwards.
            UserModel.User.heroSupport.idHero = (int)response.aLong[0];
            UserModel.User.heroSupport.ownerHero = response.aString[0];
			UnityEngine.Debug.Log ("SP NAME: " + response.aString [0]);
            string heroName = GGDataBase.getInstanse().getHero((int)response.aLong[0]).name;
        }
        else if (eventId == XConstant.EVENT_COMPLETE)
        {
            UserModel.User.newMission = 1;
        }
        else if (eventId == XConstant.MG_FOOD_STATUS)
        {
            melrano.CommonVector response = GGHttpRequest.parse<melrano.CommonVector>(data);
            // MiniUongRuou computes the index from aLong[0]. 1 and 2 turn the activity flag on,
            // while 0, -1 and -2 turn it off. Any other index leaves the flag as it was.
            UserModel.User.miniUongRuou = new MiniUongRuou((int)response.aLong[0]);
            switch (UserModel.User.miniUongRuou.index)
            {
                case 0:
                    UserModel.User.m_IsnoteHoatdong = false;
                    break;
                case 1:
                case 2:
                    UserModel.User.m_IsnoteHoatdong = true;
                    break;
                case -2:
                case -1:
                    UserModel.User.m_IsnoteHoatdong = false;
                    break;
            }
        }
        else if (eventId == XConstant.KING_ITEM_STATUS)
        {
            // A new MiniQuayDo object replaces the old one on every update. Its three timers come
            // from the even indexes 0, 2 and 4 of aLong.
            UserModel.getInstance().miniQuayDo = new MiniQuayDo();
            melrano.CommonVector response = GGHttpRequest.parse<melrano.CommonVector>(data);
            UserModel.getInstance().miniQuayDo.time = new float[3];
            UserModel.getInstance().miniQuayDo.time[0] = response.aLong[0];
            UserModel.getInstance().miniQuayDo.time[1] = response.aLong[2];
            UserModel.getInstance().miniQuayDo.time[2] = response.aLong[4];
            // The forge flag is on when timer 1 or timer 2 has reached zero or below. Timer 0 does
            // not affect it. ScheduleNotification later uses only these two timers.
            if (UserModel.getInstance().miniQuayDo.time[1] <= 0f || UserModel.getInstance().miniQuayDo.time[2] <= 0f)
            {
                UserModel.getInstance().m_IsnoteRen = true;
            }
            else
            {
                UserModel.getInstance().m_IsnoteRen = false;
            }
        }
        else if (eventId == XConstant.THUAN_STATUS)
        {
            melrano.CommonVector response = GGHttpRequest.parse<melrano.CommonVector>(data);
            int total = (int)response.aLong[0];
            // The flag turns on when aLong[0] is 5 or more. For example, 4 turns it off and 5
            // turns it on.
            if (total >= 5)
            {
                UserModel.getInstance().m_IsnoteThuan = true;
            }
            else
            {
                UserModel.getInstance().m_IsnoteThuan = false;
            }
        }
        else if (eventId == XConstant.MISSION_COMPLETE)
        {
            UserModel.User.newAchie = 1;
        }
        else if (eventId == XConstant.UPDATE_CHIENLUC)
        {
            melrano.CommonVector response = GGHttpRequest.parse<melrano.CommonVector>(data);
            UserModel.User.baseInfo.strength = (int)response.aLong[0];
            // aLong[1] is converted to int and then to TimeStruct through that type's conversion
            // operator.
            UserModel.User.baseInfo.strengthCD = (TimeStruct)(int)response.aLong[1];
        }
        else if (eventId == XConstant.CHECK_GIFT_BOX)
        {
            melrano.CommonVector response = GGHttpRequest.parse<melrano.CommonVector>(data);
            UserModel.User.newBonus = (int)response.aLong[0];
        }
        else if (eventId == XConstant.THONG_BAO_PVP)
        {
            // newThongbao is set for every attack notice, including ones that are throttled below.
            UserModel.User.newThongbao = 1;
            DateTime now = DateTime.Now;
            // Only one attack popup is shown per 30 seconds. A second notice 10 s after the first
            // is only logged, but the cached PvP log is still cleared further down.
            if (now.Subtract(UserModel.User.dtLastGetLogPVP).TotalSeconds > 30.0)
            {
                UserModel.User.dtLastGetLogPVP = now;
                melrano.ListActivity listActivity = GGHttpRequest.parse<melrano.ListActivity>(data);
                if (listActivity.aLog.Count > 0)
                {
                    // Only the newest log entry is used. Its trophy change is added to the current
                    // total, while its silver value replaces the balance.
                    UserModel.User.logChienBao = listActivity.aLog[0];
                    string oppName = UserModel.User.logChienBao.oppName;
                    int trophy = UserModel.User.logChienBao.trophy;
                    long silver = UserModel.User.logChienBao.silver;
                    UserModel.User.baseInfo.trophy += trophy;
                    UserModel.User.baseInfo.silver = silver;
                    PopupConfirm.showYourSelf("Bạn vừa bị " + UIText.StringColor(oppName, "red") + " tấn công!", "Xem", "Bỏ qua", delegate (object data1)
                    {
                        UserModel.getInstance().getLogPvp = false;
                        UserModel.getInstance().listLogPvp.Clear();
                        // The confirm action goes through the LoadScene helper, whose isShowAnim
                        // is false here.
                        this.LoadScene("InboxScene", false);
                    }, null, null, null);
                }
            }
            else
            {
                UnityEngine.Debug.Log("------ IGNORE PVP WARNING");
            }
            // Clearing the cached log makes the inbox fetch it again the next time it is needed.
            UserModel.User.getLogPvp = false;
            UserModel.User.listLogPvp.Clear();
        }
        else if (eventId == XConstant.UPDATE_USER_STATUS)
        {
            melrano.CommonVector response = GGHttpRequest.parse<melrano.CommonVector>(data);
            // aLong holds, in order: level, exp, gold, silver, strength, strength countdown and
            // shield countdown, in indexes 0 to 6.
            UserModel.User.baseInfo.level = (int)response.aLong[0];
            UserModel.User.baseInfo.exp = response.aLong[1];
            UserModel.User.baseInfo.gold = response.aLong[2];
            UserModel.User.baseInfo.silver = response.aLong[3];
            UserModel.User.baseInfo.strength = (int)response.aLong[4];
            UserModel.User.baseInfo.strengthCD = (TimeStruct)(int)response.aLong[5];
            UserModel.User.countDownShield = (TimeStruct)response.aLong[6];
        }
        else if (eventId == XConstant.CLAN_UPDATE_JOIN)
        {
            melrano.CommonVector response = GGHttpRequest.parse<melrano.CommonVector>(data);
            // Creates a clan model the first time so the clanId can be written.
            if (UserModel.User.userClan == null)
            {
                UserModel.User.userClan = new ClanModel();
            }
            // aLong[0] equal to 0 means removal: clanId becomes -1. Otherwise the user joins the
            // clan whose id is in aLong[1], and aString[0] is shown in yellow.
            if (response.aLong[0] == 0L)
            {
                UserModel.User.userClan.clanId = -1;
                PopupConfirm.showYourSelf("Bạn đã bị đuổi khỏi liên minh", "Đóng", string.Empty, null, null, null, null);
            }
            else
            {
                UserModel.User.userClan.clanId = (int)response.aLong[1];
                PopupConfirm.showYourSelf("Bạn đã được chấp nhận vào liên minh " + UIText.StringColor(response.aString[0], "#ffff00"), "Đóng", string.Empty, null, null, null, null);
            }
        }
        else if (eventId == XConstant.CLAN_GET_SUPPORT_TIME)
        {
            melrano.CommonVector response = GGHttpRequest.parse<melrano.CommonVector>(data);
            UserModel.User.heroSupport.timeCD = (TimeStruct)response.aLong[0];
            Debug.Log("SIZE COMMON: " + response.aLong.Count);
        }
        else if (eventId == XConstant.RATE_KHAM_NGOC)
        {
            // The whole vector is stored without changes, for other code to read later.
            UserModel.User.rate_inlay = GGHttpRequest.parse<melrano.CommonVector>(data);
        }
        else if (eventId == XConstant.COPHU_CONFIG)
        {
            UserModel.User.cophu_config = GGHttpRequest.parse<melrano.CommonVector>(data);
        }
        else if (eventId == XConstant.HERO_LIST)
        {
            melrano.CommonVector response = GGHttpRequest.parse<melrano.CommonVector>(data);
            // Reads groups of six: id, star, level, exp, timeOfHeroSmith and active. A hero is
            // added only when exp is positive. For example, a group with exp 0 is skipped,
            // although getAllHero still becomes true.
            for (int l = 0; l < response.aLong.Count; l += 6)
            {
                int heroId = (int)response.aLong[l];
				int star = (int)response.aLong [l + 1];
                int level = (int)response.aLong[l + 2];
                int exp = (int)response.aLong[l + 3];
                long timeOfHeroSmith = response.aLong[l + 4];
                int active = (int)response.aLong[l + 5];
                if (exp > 0)
                {
                    UserModel.User.addHero(heroId, star, level, exp, timeOfHeroSmith, active);
                }
            }
            UserModel.User.getAllHero = true;
        }
        else if (eventId == XConstant.LIST_SOUL)
        {
            melrano.CommonVector response = GGHttpRequest.parse<melrano.CommonVector>(data);
            // The soul list is rebuilt from pairs of hero id and soul count.
            UserModel.User.dataHeroSoul.Clear();
            for (int m = 0; m < response.aLong.Count; m += 2)
            {
                int id = (int)response.aLong[m];
                HeroModel heroModel = UserModel.User.getHeroSoul(id);
                // Uses the soul model the user already has if its resKey is positive. Otherwise it
                // copies the database hero and sets the count on that copy.
                if (heroModel.resKey <= 0)
                {
                    heroModel = GGDataBase.DB.getHero(id).ShallowCopy();
                }
                heroModel.soul = (int)response.aLong[m + 1];
                UserModel.User.addHeroSoul(heroModel);
            }
            UserModel.User.getAllSoul = true;
        }
        else if (eventId == XConstant.ITEM_LIST)
        {
            melrano.UserData response = GGHttpRequest.parse<melrano.UserData>(data);
            // ITEM_LIST, KUNGFU_LIST, COPHU_LIST and GEM_LIST all follow the same steps: clear the
            // user's collection, parse each protobuf entry, add it, and set the matching getAll
            // flag.
            UserModel.User.dataItem.Clear();
            for (int n = 0; n < response.aItem.Count; n++)
            {
                melrano.PbItem pbItem = response.aItem[n];
                ItemModel itemData = ItemModel.parse(pbItem, true);
                UserModel.User.addItem(itemData);
            }
            UserModel.User.getAllItem = true;
        }
        else if (eventId == XConstant.KUNGFU_LIST)
        {
            melrano.UserData response = GGHttpRequest.parse<melrano.UserData>(data);
            UserModel.User.dataKungfu.Clear();
            for (int i = 0; i < response.aKungfu.Count; i++)
            {
                melrano.PbKungfu pbKungfu = response.aKungfu[i];
                KungFuModel kungFuData = KungFuModel.parse(pbKungfu, true);
                UserModel.User.addKungfu(kungFuData);
            }
            UserModel.User.getAllKungfu = true;
        }
        else if (eventId == XConstant.COPHU_LIST)
        {
            melrano.UserData response = GGHttpRequest.parse<melrano.UserData>(data);
            UserModel.User.dataCophu.Clear();
            for (int i = 0; i < response.aAmulet.Count; i++)
            {
                melrano.PbAmulet pbAmulet = response.aAmulet[i];
                CoPhuModel cophuData = CoPhuModel.parse(pbAmulet, true);
                UserModel.User.addCophu(cophuData);
            }
            UserModel.User.getAllCophu = true;
        }
        else if (eventId == XConstant.GEM_LIST)
        {
            melrano.UserData response = GGHttpRequest.parse<melrano.UserData>(data);
            UserModel.User.dataGem.Clear();
            for (int i = 0; i < response.aGem.Count; i++)
            {
                melrano.PbGem pbGem = response.aGem[i];
                GemModel gemData = GemModel.parse(pbGem, true);
                UserModel.User.addGem(gemData);
            }
            UserModel.User.getAllGem = true;
        }
        else if (eventId == XConstant.ITEM_TUIDO)
        {
            melrano.CommonVector response = GGHttpRequest.parse<melrano.CommonVector>(data);
            UserModel.User.dataItemUse.Clear();
            // Reads pairs of item id and count. The database item is fetched and given the count,
            // and it is not copied first as the skin and hero branches do.
            for (int i = 0; i < response.aLong.Count; i += 2)
            {
                int itemId = (int)response.aLong[i];
                int count = (int)response.aLong[i + 1];
                if (itemId == 8)
                {
                    Debug.Log("VIEN: " + count);
                }
                ItemUseModel itemUse = GGDataBase.getInstanse().getItemUse(itemId);
                itemUse.count = count;
                UserModel.User.addItemUse(itemUse);
            }
            UserModel.User.getAllItemUse = true;
        }
        else if (eventId == XConstant.HUYET_TE_STATUS)
        {
            melrano.CommonVector response = GGHttpRequest.parse<melrano.CommonVector>(data);
            // Creates a new state object and marks when this request happened.
            UserModel.User.miniHuyetTe = new MiniHuyetTe();
            UserModel.User.miniHuyetTe.setLastRequestTime();
            // aLong[0] and aLong[1] are the fees. From index 2 on, each group of four fills one of
            // three rows: level, points, added points and required points. A list of 14 values
            // fills rows 0, 1 and 2, starting at indexes 2, 6 and 10.
            UserModel.User.miniHuyetTe.feeHero = (int)response.aLong[0];
            UserModel.User.miniHuyetTe.feeSoul = (int)response.aLong[1];
            UserModel.User.miniHuyetTe.levelHT = new int[3];
            UserModel.User.miniHuyetTe.pointHT = new int[3];
            UserModel.User.miniHuyetTe.addPointHT = new int[3];
            UserModel.User.miniHuyetTe.requirePointHT = new int[3];
            int row = 0;
            for (int i = 2; i < response.aLong.Count; i += 4)
            {
                UserModel.User.miniHuyetTe.levelHT[row] = (int)response.aLong[i];
                UserModel.User.miniHuyetTe.pointHT[row] = (int)response.aLong[i + 1];
                UserModel.User.miniHuyetTe.addPointHT[row] = (int)response.aLong[i + 2];
                UserModel.User.miniHuyetTe.requirePointHT[row] = (int)response.aLong[i + 3];
                row++;
            }
        }
        else if (eventId == XConstant.KUNGFU_LIST_SOUL)
        {
            melrano.UserData response = GGHttpRequest.parse<melrano.UserData>(data);
            UserModel.User.dataKungfuSoul.Clear();
            for (int i = 0; i < response.aKungfuSoul.Count; i++)
            {
                melrano.PbKungfuSoul pbKungfuSoul = response.aKungfuSoul[i];
                // Copies the database kung-fu and sets the soul count and the id from the message
                // on the copy.
                KungFuModel kungFuModel = GGDataBase.DB.getKungFu(pbKungfuSoul.kungfuId).ShallowCopy();
                kungFuModel.numberSoul = pbKungfuSoul.number;
                kungFuModel.id = pbKungfuSoul.userId;
                UserModel.User.addSoulKungfu(kungFuModel);
            }
            UserModel.User.getAllKungfuSoul = true;
        }
        else if (eventId == XConstant.LIST_SKIN_FRAGMENT)
        {
            melrano.CommonVector response = GGHttpRequest.parse<melrano.CommonVector>(data);
            UserModel.User.dataSkinSoul.Clear();
            // Reads pairs of skin id and fragment count. Each pair is added as a shallow copy
            // marked SKIN_HERO, while owned skins are marked SKIN_HERO2.
            for (int i = 0; i < response.aLong.Count; i += 2)
            {
                int skinId = (int)response.aLong[i];
                int number = (int)response.aLong[i + 1];
                SkinModel skinModel = GGDataBase.getInstanse().getSkin(skinId).ShallowCopy();
                skinModel.number = number;
                skinModel.creatorType = Creator.SKIN_HERO;
                UserModel.User.addSkinSoul(skinModel);
            }
            UserModel.User.getAllSkinSoul = true;
        }
        else if (eventId == XConstant.VIP_INFO)
        {
            melrano.CommonVector response = GGHttpRequest.parse<melrano.CommonVector>(data);
            // Sets the VIP id from aLong[0] and gold from aLong[1].
            UserModel.getInstance().baseInfo.vipId = (int)response.aLong[0];
            UserModel.getInstance().baseInfo.gold = response.aLong[1];
        }
        else if (eventId == XConstant.UPDATE_HERO_EXP)
        {
            melrano.CommonVector response = GGHttpRequest.parse<melrano.CommonVector>(data);
            // For example, aLong [a, b, c, d, e, f, g, h] becomes [HERO_EXP, a, b, c, d, HERO_EXP,
            // e, f, g, h], which is then given to RewardModel.parseListReward with false.
            List<long> rewardList = new List<long>();
            // Groups of 4 are read, with three increments inside the body and one from the for.
            // Each group gets a leading HERO_EXP (17) so it matches the reward list format.
            for (int i = 0; i < response.aLong.Count; i++)
            {
                long heroKey = response.aLong[i++];
                long level = response.aLong[i++];
                long exp = response.aLong[i++];
                long gainedExp = response.aLong[i];
                rewardList.Add(Creator.HERO_EXP);
                rewardList.Add(heroKey);
                rewardList.Add(level);
                rewardList.Add(exp);
                rewardList.Add(gainedExp);
            }
            RewardModel.parseListReward(rewardList, false);
        }
        else if (eventId == XConstant.STONE_INVENTORY)
        {
            melrano.CommonVector response = GGHttpRequest.parse<melrano.CommonVector>(data);
            // Reads groups of four: kind, stone id, level and count, using three increments inside
            // the body and one from the loop. Kind 15 stores the count as whole stones, and any
            // other kind stores it as stone souls.
            for (int i = 0; i < response.aLong.Count; i++)
            {
                long kind = response.aLong[i++];
                int stoneId = (int)response.aLong[i++];
                // The stone id is used directly as a key in dataStone, without a ContainsKey
                // check.
                StoneModel stoneModel = (StoneModel)GGDataBase.DB.dataStone[stoneId].ShallowCopy();
                stoneModel.level = (int)response.aLong[i++];
                if (kind == 15L)
                {
                    stoneModel.numbStone = (int)response.aLong[i];
                    UserModel.getInstance().addStone(stoneModel);
                }
                else
                {
                    stoneModel.numbStoneSoul = (int)response.aLong[i];
                    UserModel.getInstance().addStoneSoul(stoneModel);
                }
            }
            UserModel.getInstance().getAllStone = true;
        }
        else if (eventId == XConstant.POPUP_UP_VIP)
        {
            melrano.CommonVector response = GGHttpRequest.parse<melrano.CommonVector>(data);
            // Shows the first string in the VIP-upgrade popup.
            PopupUpVipInfoScript.showYourself(response.aString[0]);
        }
        else if (eventId == XConstant.MAIL_NOTIFY)
        {
            melrano.CommonVector response = GGHttpRequest.parse<melrano.CommonVector>(data);
            // Replaces the unread mail count with aLong[0] instead of adding to it.
            UserModel.getInstance().countUnReadMail = (int)response.aLong[0];
        }
        else
        {
            if (eventId == XConstant.GET_LIST_HORSE)
            {
                melrano.BigListCommonVector response = GGHttpRequest.parse<melrano.BigListCommonVector>(data);
                // Expects three lists: horses, horse equipment and horse food. With fewer than
                // three, nothing is added, but getAllHorse is still set.
                if (response.bigVector.Count >= 3)
                {
                    melrano.ListCommonVector horseList = response.bigVector[0];
                    melrano.ListCommonVector equipList = response.bigVector[1];
                    melrano.ListCommonVector foodList = response.bigVector[2];
                    for (int i = 0; i < horseList.aVector.Count; i++)
                    {
                        // Each horse vector holds id, level, exp, star and soul in that order.
                        int horseId = (int)horseList.aVector[i].aLong[0];
                        int level = (int)horseList.aVector[i].aLong[1];
                        int exp = (int)horseList.aVector[i].aLong[2];
                        int star = (int)horseList.aVector[i].aLong[3];
                        int soul = (int)horseList.aVector[i].aLong[4];
                        // An entry with neither level nor souls is skipped.
                        if (level == 0 && soul == 0)
                        {
                            continue;
                        }
                        // Ids that are missing from the horse database are skipped without a
                        // message.
                        if (GGDataBase.DB.dataHorse.ContainsKey(horseId))
                        {
                            HorseModel horseModel = (HorseModel)GGDataBase.DB.dataHorse[horseId].ShallowCopy();
                            horseModel.creatorType = Creator.HORSE;
                            horseModel.level = level;
                            horseModel.exp = exp;
                            horseModel.star = star;
                            // Every hero whose horse has this id is given the new model, so
                            // equipped heroes see the updated level and star.
                            foreach (KeyValuePair<int, HeroModel> current in UserModel.getInstance().dataHero)
                            {
                                if (current.Value.horse != null && current.Value.horse.id == horseId)
                                {
                                    horseModel.idHero = current.Value.id;
                                    current.Value.horse = horseModel;
                                }
                            }
                            // The soul entry is a separate copy marked HORSE_SOUL. It is always
                            // added, while the horse itself is added only when level is above 0.
                            HorseModel horseSoul = new HorseModel(horseModel);
                            horseSoul.numberSoul = soul;
                            horseSoul.creatorType = Creator.HORSE_SOUL;
                            if (level > 0)
                            {
                                UserModel.getInstance().addHorse(horseModel);
                            }
                            UserModel.getInstance().addHorseSoul(horseSoul);
                        }
                    }
                    for (int i = 0; i < equipList.aVector.Count; i++)
                    {
                        int equipId = (int)equipList.aVector[i].aLong[0];
                        int number = (int)equipList.aVector[i].aLong[1];
                        // Equipment and food entries with a count of 0 are skipped, as are ids
                        // missing from their database tables.
                        if (number == 0)
                        {
                            continue;
                        }
                        if (GGDataBase.DB.horseEquip.ContainsKey(equipId))
                        {
                            HorseEquipModel horseEquipModel = (HorseEquipModel)GGDataBase.DB.horseEquip[equipId].ShallowCopy();
                            horseEquipModel.number = number;
                            UserModel.getInstance().addHorseEquip(horseEquipModel);
                        }
                    }
                    for (int i = 0; i < foodList.aVector.Count; i++)
                    {
                        int foodId = (int)foodList.aVector[i].aLong[0];
                        int number = (int)foodList.aVector[i].aLong[1];
                        if (number == 0)
                        {
                            continue;
                        }
                        if (GGDataBase.DB.horseFood.ContainsKey(foodId))
                        {
                            HorseFoodModel horseFoodModel = (HorseFoodModel)GGDataBase.DB.horseFood[foodId].ShallowCopy();
                            horseFoodModel.number = number;
                            UserModel.getInstance().addHorseFood(horseFoodModel);
                        }
                    }
                }
                UserModel.getInstance().getAllHorse = true;
            }
            else if (eventId == XConstant.GIAMDINH_LIST_SCROLL_ITEM)
            {
                melrano.ListPbScroll listPbScroll = GGHttpRequest.parse<melrano.ListPbScroll>(data);
                List<melrano.PbScroll> aScroll = listPbScroll.aScroll;
                List<ScrollModel> scrollList = new List<ScrollModel>();
                List<ScrollFragmentModel> scrollFragmentList = new List<ScrollFragmentModel>();
                Debug.Log("-------- Num scroll ret: " + aScroll.Count);
                for (int i = 0; i < aScroll.Count; i++)
                {
                    melrano.PbScroll pbScroll = aScroll[i];
                    int id = pbScroll.id;
                    int number = pbScroll.number;
                    int type = pbScroll.type;
                    // Type 3 entries become scrolls and type 4 entries become fragments. Any other
                    // type is skipped.
                    if (type == 3)
                    {
                        ScrollModel scrollModel = (ScrollModel)GGDataBase.DB.getScroll(id).ShallowCopy();
                        scrollModel.m_Number = number;
                        scrollList.Add(scrollModel);
                        UserModel.getInstance().setScrollModel(scrollModel);
                    }
                    else
                    {
                        if (type != 4)
                        {
                            continue;
                        }
                        ScrollFragmentModel scrollFragmentModel = (ScrollFragmentModel)GGDataBase.DB.getScrollFragment(id).ShallowCopy();
                        scrollFragmentModel.m_Number = number;
                        scrollFragmentList.Add(scrollFragmentModel);
                        UserModel.getInstance().setScrollModelFragment(scrollFragmentModel);
                    }
                }
                UserModel.getInstance().getAllScroll = true;
            }
            else if (eventId == XConstant.ALL_DISABLE_GAME)
            {
                // Marks that the status list has arrived. Each name in the list below sets its own
                // flag to true, and flags for names that are absent keep their previous value.
                UserModel.getInstance().getStatusAllGame = true;
                melrano.CommonVector response = GGHttpRequest.parse<melrano.CommonVector>(data);
                for (int i = 0; i < response.aString.Count; i++)
                {
                    if (response.aString[i].Equals("luckyspin"))
                    {
                        UserModel.getInstance().showLuckySpin = true;
                    }
                    else if (response.aString[i].Equals("mission7day"))
                    {
                        UserModel.getInstance().showQuest7Day = true;
                    }
                    else if (response.aString[i].Equals("commit"))
                    {
                        UserModel.getInstance().showCommission = true;
                    }
                }
            }
            else if (eventId == XConstant.CLAN_NOTIFY_AWARD)
            {
                melrano.CommonVector response = GGHttpRequest.parse<melrano.CommonVector>(data);
                // An empty list leaves haveClanAward as it was. Only a first value of exactly 1
                // sets it to true.
                if (response.aLong.Count > 0)
                {
                    if (response.aLong[0] == 1L)
                    {
                        UserModel.getInstance().haveClanAward = true;
                    }
                    else
                    {
                        UserModel.getInstance().haveClanAward = false;
                    }
                }
            }
            else if (eventId == XConstant.RECOVERY_EVENT)
            {
                // The popup receives the raw bytes and does its own parsing.
                PopupLookBack.ShowYourself(data);
            }
        }
        // Runs after whichever branch matched, and also when none did, so listeners get every
        // package after the model has been updated.
        this.sendPackageToScene(eventId, data);
    }

    /// <summary>
    /// The caller decides the delay. StopAllCoroutines on this component cancels the popup if it
    /// runs before the wait ends.
    /// </summary>
    private IEnumerator DelayShowMessage(float delay, string message)
    {
        yield return new WaitForSeconds(delay);
        PopupConfirm.showYourSelf(message, "Đóng", string.Empty, null, null, null, null);
        yield break;
    }

    /// <summary>
    /// Hands an HTTP reply to each active listener. The body is parsed once for each such listener.
    /// A status of 0 is routed by the first URL substring that matches. Any other status shows the
    /// server's desc text in a toast once for each active listener.
    /// </summary>
    public void processHTTP(WWW www)
    {
        int i = 0;
        while (i < Game.Instance.handler.Count)
        {
            GameStateListener gameStateListener = Game.Instance.handler[i];
            if (gameStateListener.activeSelf)
            {
                JSONNode jsonnode = JSON.Parse(www.text);
                int status = jsonnode["status"].AsInt;
                string desc = jsonnode["desc"].Value;
                if (status == 0)
                {
                    // The order of the tests matters because the first match wins. For example, a
                    // URL that contains both "sub" and "linkAcc" is reported as "sub". A URL that
                    // contains "pack4" is reported as "pack". A URL that matches none of them is
                    // not passed on.
                    if (www.url.IndexOf("login?") >= 0)
                    {
                        gameStateListener.RequestHttpComplete("login", www.text);
                    }
                    else if (www.url.IndexOf("register?") >= 0)
                    {
                        gameStateListener.RequestHttpComplete("register", www.text);
                    }
                    else if (www.url.IndexOf("changePassword?") >= 0)
                    {
                        gameStateListener.RequestHttpComplete("changePassword", www.text);
                    }
                    else if (www.url.IndexOf("config?") >= 0)
                    {
                        gameStateListener.RequestHttpComplete("config", www.text);
                    }
                    else if (www.url.IndexOf("loginFB?") >= 0)
                    {
                        gameStateListener.RequestHttpComplete("loginFB", www.text);
                    }
                    else if (www.url.IndexOf("sub") >= 0)
                    {
                        gameStateListener.RequestHttpComplete("sub", www.text);
                    }
                    else if (www.url.IndexOf("loginInstant") >= 0)
                    {
                        gameStateListener.RequestHttpComplete("loginInstant", www.text);
                    }
                    else if (www.url.IndexOf("linkAcc") >= 0)
                    {
                        gameStateListener.RequestHttpComplete("linkAcc", www.text);
                    }
                    else if (www.url.IndexOf("pack4") >= 0)
                    {
                        gameStateListener.RequestHttpComplete("pack", www.text);
                    }
                }
                else
                {
                    Toast.show(desc, 1.5f);
                }
            }
            i++;
        }
    }

    /// <summary>
    /// Passes the raw package to each listener whose activeSelf is true, in the order of the
    /// handler list.
    /// </summary>
    private void sendPackageToScene(int eventId, byte[] data)
    {
        for (int i = 0; i < Game.Instance.handler.Count; i++)
        {
            GameStateListener gameStateListener = Game.Instance.handler[i];
            if (gameStateListener.activeSelf)
            {
                gameStateListener.ProcessKEvent(eventId, data);
            }
        }
    }

    public void LoadScene(string scene, bool isShowAnim = false)
    {
        // Goes through the registered controller, and by default does not animate, while loadScene
        // animates by default.
        Game.Instance.netControl.loadScene(scene, isShowAnim);
    }

    public static void showYourSelf()
    {
        // Looks up the controller by its object name and creates it from the prefab only when none
        // is found. Renaming the instance keeps later calls from creating a second one.
        GameObject gameObject = GameObject.Find("NetController");
        if (gameObject == null)
        {
            gameObject = (UnityEngine.Object.Instantiate(Util.createPrefab("Prefabs/Common/NetController")) as GameObject);
            gameObject.name = "NetController";
        }
    }

    private void Awake()
    {
        // Keeps the whole root hierarchy alive across scene loads, including the canvas and both
        // overlays.
        UnityEngine.Object.DontDestroyOnLoad(base.transform.root.gameObject);
        if (this.m_Canvas.worldCamera == null)
        {
            this.m_Canvas.worldCamera = CameraManager.Cam.main;
        }
        // The newest instance to wake becomes the global controller.
        Game.Instance.netControl = this;
    }

    private void Start()
    {
    }

    private void Update()
    {
        // Stops draining as soon as a scene change begins, so the rest of the queue waits until
        // endChangeScene clears isChangeScene. Each package also hides the loading indicator and
        // resets its timer.
        while (this.lstPackageData.Count > 0 && !this.isChangeScene)
        {
            this.hideLoading();
            PackageData packageData = this.lstPackageData[0];
            // Removal happens before processing, so a package whose handler throws is not tried
            // again and the packages after it still drain.
            this.lstPackageData.RemoveAt(0);
            this.processPackage(packageData.eventId, packageData.data);
        }
        if (this.m_AnimLoading.gameObject.activeSelf)
        {
            this.timeLoading += Time.deltaTime;
            // For example, with frames of 0.02 s, about 500 frames with the indicator visible
            // reach the 10 s limit.
            if (this.timeLoading >= NetController.MAX_TIME_LOADING)
            {
                this.timeLoading = 0f;
                this.hideLoading();
                Toast.show("Không nhận được dữ liệu. Bạn hãy thử lại sau!", 2f);
                // Stops every coroutine on this component: the requests still waiting, a delayed
                // popup message and a running scene transition, which is started again so that
                // it finishes.
                Game.Instance.netControl.StopAllCoroutines();
                if (this.isChangeScene)
                {
                    // If the target scene is already active, only the closing animation is run.
                    // Otherwise the whole load is started again, so the overlay is not left on
                    // screen.
                    base.StartCoroutine(this.isSameScene(this.nextScene) ? this.endChangeScene() : this.loadScene());
                }
                // Clears the request flag so new HTTP requests are not blocked by the lost one.
                GGHttpRequest.getInstance().isLoading = false;
                if (this.cannotReceiveDataCB != null)
                {
                    this.cannotReceiveDataCB();
                    // The callback is cleared after it runs, so it fires at most once for each
                    // registration.
                    this.cannotReceiveDataCB = null;
                }
            }
        }
    }

    private void OnApplicationPause(bool isPause)
    {
        Debug.Log("On Application Pause: " + isPause);

		// Removes every scheduled notification. New ones are scheduled only when the app goes into
		// the background, so returning to the app leaves none.
		NotificationManager.CancelAll();
        if (isPause) this.ScheduleNotification();
    }

    private void OnApplicationQuit()
    {
        Debug.Log("On Application Quit");
        // Quitting reschedules the notifications from the current state, the same way a pause
        // does.
        NotificationManager.CancelAll();
        this.ScheduleNotification();
    }

    /// <summary>
    /// Schedules reminders measured from now. For fixed times of day, now is counted as seconds
    /// since midnight, and a reminder is scheduled only for times later today. Timer-based
    /// reminders use the remaining seconds from the stored countdowns.
    /// </summary>
    private void ScheduleNotification()
    {
        long fireTime = 86400;
        // For example, 10:30:15 gives 10·3600 + 30·60 + 15 = 37815.
        long secondFromMidnight = System.DateTime.Now.Hour * 3600 + System.DateTime.Now.Minute * 60 + System.DateTime.Now.Second;

        string title = "Nhắc nhở.";
        string content = "Bạn đã lâu không vào game. Bạn bè của bạn đang rất nhớ bạn đấy!";
        
        title = "Nhận thể lực miễn phí."; 
        content = "Bạn hãy đăng nhập vào game để nhận thể lực miễn phí.";

        #region [Thông báo nhận thể lực]
        // 43200 seconds is 12:00. At 37815 the reminder fires 43200 − 37815 = 5385 s from now. A
        // time already passed is not moved to the next day, and an exact match gives 0, which is
        // skipped.
        if (secondFromMidnight <= 43200)
        {
            fireTime = 43200 - secondFromMidnight;

            if (fireTime > 0)
            {
                NotificationManager.SendWithAppIcon(
                    System.TimeSpan.FromSeconds(fireTime),
                    title,
                    content,
                    new Color(0, 0.6f, 1),
                    NotificationIcon.Clock);
            }
        }

        // 64800 seconds is 18:00, and the same reminder text is used again.
        if (secondFromMidnight <= 64800)
        {
            fireTime = 64800 - secondFromMidnight;

            if (fireTime > 0)
            {
                NotificationManager.SendWithAppIcon(
                    System.TimeSpan.FromSeconds(fireTime),
                    title,
                    content,
                    new Color(0, 0.6f, 1),
                    NotificationIcon.Clock);
            }
        }

        title = "Thể lực đã đầy.";
        content = "Thể lực của bạn đã đầy. Hãy vào game để chiến đấu nào!";

        // Scheduled only when strength is below its maximum. The remaining countdown is counted
        // for the next point and 600 s for each point after it. For example, strength 3 of 10 with
        // 120 s left gives 120 + 6·600 = 3720 s.
        if (UserModel.User.baseInfo.strength < UserModel.User.baseInfo.strengthMax)
        {
            fireTime = UserModel.User.baseInfo.strengthCD.Time + (UserModel.User.baseInfo.strengthMax - UserModel.User.baseInfo.strength - 1) * 600;

            if (fireTime > 0)
            {
                NotificationManager.SendWithAppIcon(
                    System.TimeSpan.FromSeconds(fireTime),
                    title,
                    content,
                    new Color(0, 0.6f, 1),
                    NotificationIcon.Clock);
            }
        }
        #endregion

        title = "Rèn miễn phí.";
        content = "Bạn hãy vào game để rèn miễn phí nào!";

        // Skipped until a KING_ITEM_STATUS package has created the state. Index 0 is passed over,
        // so only timers 1 and 2 are scheduled, and only when they are positive.
        if (UserModel.getInstance().miniQuayDo != null)
        {
            for (int i = 0; i < UserModel.getInstance().miniQuayDo.time.Length; i++)
            {
                if (i > 0)
                {
                    fireTime = (long)UserModel.getInstance().miniQuayDo.time[i];

                    if (fireTime > 0)
                    {
                        NotificationManager.SendWithAppIcon(
                            System.TimeSpan.FromSeconds(fireTime),
                            title,
                            content,
                            new Color(0, 0.6f, 1),
                            NotificationIcon.Clock);
                    }
                }
            }
        }

        title = "Quốc chiến.";
        content = "Đã đến thời gian quốc chiến. Hãy vào để chinh phạt!";

        // Three reminders are scheduled, at 39600 (11:00), 57600 (16:00) and 75600 (21:00) seconds
        // after midnight.
        if (secondFromMidnight <= 39600)
        {
            fireTime = 39600 - secondFromMidnight;

            if (fireTime > 0)
            {
                NotificationManager.SendWithAppIcon(
                    System.TimeSpan.FromSeconds(fireTime),
                    title,
                    content,
                    new Color(0, 0.6f, 1),
                    NotificationIcon.Clock);
            }
        }

        if (secondFromMidnight <= 57600)
        {
            fireTime = 57600 - secondFromMidnight;

            if (fireTime > 0)
            {
                NotificationManager.SendWithAppIcon(
                    System.TimeSpan.FromSeconds(fireTime),
                    title,
                    content,
                    new Color(0, 0.6f, 1),
                    NotificationIcon.Clock);
            }
        }

        if (secondFromMidnight <= 75600)
        {
            fireTime = 75600 - secondFromMidnight;

            if (fireTime > 0)
            {
                NotificationManager.SendWithAppIcon(
                    System.TimeSpan.FromSeconds(fireTime),
                    title,
                    content,
                    new Color(0, 0.6f, 1),
                    NotificationIcon.Clock);
            }
        }

        title = "Đánh Boss.";
        content = "Boss đã xuất hiện. Tiêu diệt để nhận thưởng nào!";

        // Two reminders are scheduled, at 46800 (13:00) and 77400 (21:30).
        if (secondFromMidnight <= 46800)
        {
            fireTime = 46800 - secondFromMidnight;

            if (fireTime > 0)
            {
                NotificationManager.SendWithAppIcon(
                    System.TimeSpan.FromSeconds(fireTime),
                    title,
                    content,
                    new Color(0, 0.6f, 1),
                    NotificationIcon.Clock);
            }
        }

        if (secondFromMidnight <= 77400)
        {
            fireTime = 77400 - secondFromMidnight;

            if (fireTime > 0)
            {
                NotificationManager.SendWithAppIcon(
                    System.TimeSpan.FromSeconds(fireTime),
                    title,
                    content,
                    new Color(0, 0.6f, 1),
                    NotificationIcon.Clock);
            }
        }

        title = "Lôi đài.";
        content = "Lôi đài đã bắt đầu!";

        // Two reminders are scheduled, at 36000 (10:00) and 72000 (20:00).
        if (secondFromMidnight <= 36000)
        {
            fireTime = 36000 - secondFromMidnight;

            if (fireTime > 0)
            {
                NotificationManager.SendWithAppIcon(
                    System.TimeSpan.FromSeconds(fireTime),
                    title,
                    content,
                    new Color(0, 0.6f, 1),
                    NotificationIcon.Clock);
            }
        }

        if (secondFromMidnight <= 72000)
        {
            fireTime = 72000 - secondFromMidnight;

            if (fireTime > 0)
            {
                NotificationManager.SendWithAppIcon(
                    System.TimeSpan.FromSeconds(fireTime),
                    title,
                    content,
                    new Color(0, 0.6f, 1),
                    NotificationIcon.Clock);
            }
        }

        title = "Càn quét.";
        content  = "Tướng lĩnh đã càn quét xong. Hãy vào nhận thưởng thôi!";

        // Uses the remaining countdown stored in the static PanelMMAuto.timeCD, converted to whole
        // seconds.
        if (PanelMMAuto.timeCD > 0)
        {
            fireTime = (long)PanelMMAuto.timeCD.Time;

            if (fireTime > 0)
            {
                NotificationManager.SendWithAppIcon(
                    System.TimeSpan.FromSeconds(fireTime),
                    title,
                    content,
                    new Color(0, 0.6f, 1),
                    NotificationIcon.Clock);
            }
        }
    }
}
