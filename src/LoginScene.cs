/*
 * Runs the login screen by reacting to HTTP replies, matched by key, and to server events, matched
 * by id. It takes the player from account login through server choice and asset download into the
 * next scene. The showEvvaTor flag chooses between the three serialized forms and a popup built in
 * Start, and most branches repeat that choice. A login reply fills UserModel's login info and
 * lstServer and checks the client version, then either shows an update popup or calls loadPack.
 * The "pack" reply fills lstAssetDownload, which DownloadAndCache drains one bundle at a time
 * while Update draws progress, and downloadAssetDone then reveals the server form, whose confirm
 * leads to the LOGIN_TO_SERVER event that picks the next scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using melrano;
using SimpleJSON;
using UnityEngine;
using UnityEngine.UI;

public class LoginScene : GameStateListener
{
    // FORM
    [SerializeField]
    private LoginFormScript m_LoginForm;
    [SerializeField]
    private ServerFormScript m_ServerForm;
    [SerializeField]
    private RegisterFormScript m_RegisterForm;

    [SerializeField]
    private Text m_TextVersion;

    /// <summary>
    /// Only CLAN_WAR is tested by name: in that mode a successful server login asks to join the
    /// clan event instead of loading a hero or home scene.
    /// </summary>
    public MODE modeGame = MODE.CLAN_WAR;
    /// <summary>
    /// Read in every branch that shows or hides login UI, and must be set before Start, which
    /// decides whether to wire the forms or build the popup.
    /// </summary>
    public bool showEvvaTor = false;
    /// <summary>
    /// Only created in Start when showEvvaTor is true; with it false this stays null and the
    /// login, register and server forms are used instead.
    /// </summary>
    private PopupLoginEvvaTorController evvaTor;
    public Text currentDownload;
    public Image imgLoadingBar;
    public GameObject loadingBar;
    /// <summary>
    /// Queue of bundles still to fetch; index 0 is the one being fetched, and both DownloadAndCache
    /// and Update read that entry.
    /// </summary>
    private List<AssetVersion> lstAssetDownload = new List<AssetVersion>();
    private List<ServerStruct> lstServer = new List<ServerStruct>();
    /// <summary>
    /// Share of the whole bar already earned by finished bundles, 1/maxLstAsset for each one.
    /// </summary>
    private float fillAmount = 0.0f;
    /// <summary>
    /// Set on the first download and not cleared in this class, so Update keeps running its
    /// progress branches after the queue empties.
    /// </summary>
    private WWW wwwDownload;
    /// <summary>
    /// Queue length when the pack list was read, used as the progress divisor; it starts at 1 so it
    /// is non-zero before any pack list arrives.
    /// </summary>
    private int maxLstAsset = 1;

    /// <summary>
    /// Hides only the three serialized forms; callers handle the evvaTor popup themselves.
    /// </summary>
    private void hideAllForm()
    {
        m_LoginForm.turnOff();
        m_ServerForm.turnOff();
        m_RegisterForm.turnOff();
    }

    /// <summary>
    /// Shows the first login UI, then repeats the last successful login when isAutoLogin is 1,
    /// choosing the call by loginType, which the login branch of RequestHttpComplete stores as the
    /// reply key.
    /// </summary>
    private void dawnOfLife()
    {
        if (!showEvvaTor)
        {
            m_LoginForm.turnOn();
            m_LoginForm.fillData();
        }
        else
        {
            if (evvaTor != null)
            {
                evvaTor.ShowPopupEvvaTor(1);
            }
        }
		if(UserModel.User.loginInfo.isAutoLogin == 1){
			string login_type = UserModel.User.loginInfo.loginType;
			if(login_type.Equals("login")){
				string userfb = string.Empty;
				// A linked username, when present, is preferred over the plain one for the
				// credential login.
				if(UserModel.User.loginInfo.usernameLink.Length>0){
					userfb = UserModel.User.loginInfo.usernameLink;
				}else{
					userfb = UserModel.User.loginInfo.username;
				}
				GGHttpRequest.getInstance().loginChooseServer(userfb , UserModel.User.loginInfo.password);
			}else if(login_type.Equals("loginInstant")){
				Debug.Log("choi ngay");
				GGHttpRequest.getInstance().playNow();
			}else if(login_type.Equals("loginFB")){
				Debug.Log("login fb");
				// The Facebook login runs first, and the server request with the Facebook id and
				// token is sent from its callback.
				FBUtilities.facebook.Login(delegate(object data) {
					GGHttpRequest.getInstance().LoginFaceBook(FBUtilities.facebook.Id, FBUtilities.facebook.Token);
				});
			}
		}
    }

    /// <summary>
    /// Opens the server picker only when there is a real choice: with zero or one server nothing is
    /// shown. A pick is written straight into loginInfo and mirrored on the server form, with the
    /// id stored as text, e.g. 7 becomes "7".
    /// </summary>
    private void createServerList()
    {
        if (lstServer.Count <= 1)
        {
            return;
        }

        PopupListServer.showYourSelf(lstServer, delegate(object data)
        {
            ServerStruct selectedServer = (ServerStruct)data;
            UserModel.User.loginInfo.serverId = string.Empty + selectedServer.id;
            UserModel.User.loginInfo.ip = selectedServer.ip;
            UserModel.User.loginInfo.servername = selectedServer.name;
            m_ServerForm.fillData(selectedServer.id, selectedServer.ip, selectedServer.name);
        });
    }

    /// <summary>
    /// Ends the download phase: hides the bar, shows the server form, and opens the picker at once
    /// if no server name is stored yet.
    /// </summary>
    public void downloadAssetDone()
    {
        loadingBar.SetActive(false);
        currentDownload.text = string.Empty;
        m_ServerForm.gameObject.SetActive(true);
        if (string.IsNullOrEmpty(UserModel.User.loginInfo.servername))
        {
            createServerList();
        }
    }

    /// <summary>
    /// Fetches the head of lstAssetDownload, then starts itself again for the next item, so bundles
    /// load strictly one after another. The version number's text is parsed as the cache hash, the
    /// same way RequestHttpComplete checks the cache, so a cached bundle is reused only for that
    /// same version.
    /// </summary>
    IEnumerator DownloadAndCache()
    {
        // Cache calls need Caching.ready, so this waits one frame at a time until it is set.
        while (!Caching.ready)
        {
            yield return null;
        }
        if (lstAssetDownload.Count > 0)
        {
            string BundleURL = lstAssetDownload[0].url;
            int version = lstAssetDownload[0].version;
            string name = lstAssetDownload[0].name;

            // Kept in the field so Update can read its progress every frame.
            wwwDownload = WWW.LoadFromCacheOrDownload(BundleURL, Hash128.Parse(version + string.Empty));
            yield return wwwDownload;

            // On error the pack stays at the head of the queue, and closing the error tries it
            // again.
            if (wwwDownload.error != null && wwwDownload.error.Length > 0)
            {
                Debug.Log(wwwDownload.error);
                PopupConfirm.showYourSelf("Có lỗi khi tải " + name + " " + wwwDownload.error, "Đóng", string.Empty, delegate(object arg0)
                {
                    StartCoroutine(DownloadAndCache());
                });
            }
            else
            {
                // The bundle is stored on its AssetVersion entry before that entry is handed to
                // XAssetManager under the bundle's name.
                AssetBundle bundle = wwwDownload.assetBundle;
                lstAssetDownload[0].bundle = bundle;
                XAssetManager.Instance.addAssetBundle(name, lstAssetDownload[0]);
                Debug.Log("Download done " + name + " version " + version);

                // Progress is added before the entry is removed: with 4 bundles queued, each
                // finished one adds 0.25.
                fillAmount += 1.0f / maxLstAsset;
                lstAssetDownload.RemoveAt(0);
                StartCoroutine(DownloadAndCache());
            }
        }
        else
        {
            downloadAssetDone();
        }
    }

    /// <summary>
    /// Handles HTTP replies by key: "pack", "sub", "register" and the three login keys; any other
    /// key reaches only the base class. data is parsed once into jsonNode up front, and the "pack"
    /// branch parses it again.
    /// </summary>
    public override void RequestHttpComplete(string key, string data)
    {
        base.RequestHttpComplete(key, data);
        SimpleJSON.JSONNode jsonNode = SimpleJSON.JSON.Parse(data);
        if (key.Equals("pack"))
        {
			string jsonString = data;

            // An empty reply means there is no bundle list, so the download phase ends at once.
            if (jsonString.Length > 0)
            {
                JSONNode parsedNode = JSON.Parse(jsonString);
                JSONArray assetFiles = parsedNode["assetFiles"].AsArray;
                string urlPrefix = parsedNode["urlPrefix"].Value;

                // File names join the name and version with "_version_": "units_version_12" splits
                // into name "units" and version 12, and the URL is urlPrefix plus the full file
                // name.
                string[] seperator = { "_version_" };
                for (int i = 0; i < assetFiles.Count; i++)
                {
                    string fileName = assetFiles[i].Value;
                    string[] fileNameSplit = fileName.Split(seperator, StringSplitOptions.RemoveEmptyEntries);

                    string nameAsset = fileNameSplit[0];
                    int version = int.Parse(fileNameSplit[1]);
                    string url = urlPrefix + fileName;

                    // Each file falls into one of three cases. If it is cached and already loaded,
                    // it is skipped. If it is cached but not loaded, it is queued and loads from
                    // the cache. If it is not cached, it is queued, and any other loaded version
                    // of that name is first unloaded with Unload(false), which keeps objects
                    // already taken from it.
                    if (Caching.IsVersionCached(url, Hash128.Parse(version + string.Empty)))
                    {
                        Debug.Log("caching ");
                        if (!XAssetManager.Instance.dictAsset.ContainsKey(nameAsset))
                        {
                            Debug.Log("lay caching tai cai moi " + nameAsset + " " + version);
                            AssetVersion aVersion = new AssetVersion(nameAsset, url, version);
                            lstAssetDownload.Add(aVersion);
                        }
                    }
                    else
                    {
                        if (XAssetManager.Instance.dictAsset.ContainsKey(nameAsset)
                            && !XAssetManager.Instance.hasAssetBundleVersion(nameAsset, version))
                        {
                            Debug.Log("Xoa caching tai cai moi " + nameAsset + " " + version);
                            XAssetManager.Instance.dictAsset[nameAsset].bundle.Unload(false);
                        }
                        AssetVersion aVersion = new AssetVersion(nameAsset, url, version);
                        lstAssetDownload.Add(aVersion);
                    }
                }
                // The server form stays hidden while anything downloads; downloadAssetDone shows
                // it again.
                maxLstAsset = lstAssetDownload.Count;
                if (lstAssetDownload.Count > 0)
                {
                    m_ServerForm.gameObject.SetActive(false);
                    StartCoroutine(DownloadAndCache());
                }
                else
                {
                    downloadAssetDone();
                }

            }
            else
            {
                downloadAssetDone();
            }
        }
        else if (key.Equals("sub"))
        {
            Debug.Log("aaaaaaaaaaaaaa");
            // A bad version string only logs the error; dawnOfLife runs either way.
            try
            {
                // Versions are compared part by part, so "1.2.10" is older than "1.3.0".
                Version serverVersion = new Version(jsonNode["platestVersion"].Value);
                Version clientVersion = new Version(ClientInfo.version);
                if (clientVersion > serverVersion)
                {
                    // Set only when this build's version is higher than the one the server
                    // reports.
                    ClientInfo.submitApple = true;
                }
                Debug.Log(clientVersion + " " + serverVersion);
            }
            catch (Exception e)
            {
                Debug.LogError(e);
            }
            dawnOfLife();
        }
        else if (key.Equals("register"))
        {
            // After registering, the user model is reset and the new credentials log in at once
            // through loginChooseServer. The login form is refilled with them, or on the evvaTor
            // path they are read back from the popup instead.
            UserModel.Reset();

            string username = m_RegisterForm.Username;
			string password = m_RegisterForm.Password;

			if(!showEvvaTor){
				this.hideAllForm();
	            m_LoginForm.turnOn();
				m_LoginForm.fillData(username , password);
			}else{
				if(evvaTor != null){
					evvaTor.ShowPopupEvvatorAfterRegister();
					username = evvaTor.inputUserNameLogin.text;
					password = evvaTor.Password;
				}
			}
			GGHttpRequest.getInstance().loginChooseServer(username , password);
        }
        else if (key.Equals("login") || key.Equals("loginFB") || key.Equals("loginInstant"))
        {
			// The password comes from whichever UI is active and is kept for auto login; evvaTor
			// must exist when showEvvaTor is true.
			if(!showEvvaTor){
				UserModel.User.loginInfo.password = m_LoginForm.Password;
			}else{
				UserModel.User.loginInfo.password = evvaTor.Password;
			}
            // username, sessionId and usernameLink come from the reply, so the server's account
            // name replaces whatever the form held.
            UserModel.User.loginInfo.username = jsonNode["username"].Value;
            UserModel.User.loginInfo.sessionId = jsonNode["sessionId"].Value;
            UserModel.User.loginInfo.usernameLink = jsonNode["usernameLink"].Value;

            // Server Events
            string root = jsonNode["apiEventRoot"].Value;
            string listUrl = jsonNode["apiEventListUrl"].Value;
            HttpEventLoader.URL_BASE = root;
            HttpEventLoader.URL_EVENT_LIST = listUrl;

            // Only a credential login is saved to preferences at this point.
            if (key.Equals("login"))
            {
                SaveLoadPreferenceData.Instance.Save();
            }

            // Stored so dawnOfLife can repeat the same kind of login on the next start.
            UserModel.User.loginInfo.isAutoLogin = 1;
            UserModel.User.loginInfo.loginType = key;

            if (key.Equals("loginInstant"))
            {
                // The play-now reminder is skipped on the first instant login on this device. It
                // is shown on later ones while no linked username exists, and its callback reopens
                // evvaTor on page 3 when that popup is in use.
                int firstTime = PlayerPrefs.GetInt("playnow#first-time-login", 0);
                if(firstTime == 0)
                {
                    PlayerPrefs.SetInt("playnow#first-time-login",1);
                }
                else
                {
                    if (string.IsNullOrEmpty(UserModel.User.loginInfo.usernameLink))
                    {
                        PopupConfirm.showYourSelf("Bạn đang dùng tài khoản chơi ngay. Hãy chuyển thành tài khoản đăng ký để bảo vệ tài khoản của mình", "Đồng ý", "Chơi tiếp",
                        (_data) =>
                        {
                            if (showEvvaTor)
                            {
                                hideAllForm();
                                evvaTor.ShowPopupEvvaTor(3);
                            }
                        });
                    }
                }
            }
            // The server list is rebuilt from the "servers" array on every login.
            lstServer.Clear();
            JSONArray jsonArr = jsonNode["servers"].AsArray;
            for (int i = 0; i < jsonArr.Count; i++)
            {
                ServerStruct server = new ServerStruct();
                server.id = jsonArr[i]["id"].AsInt;
                server.name = jsonArr[i]["name"].Value;
                server.ip = jsonArr[i]["address"].Value;
                server.isNew = jsonArr[i]["new"].AsBool;
                server.isPlaying = jsonArr[i]["recentLogin"].AsBool;
                server.isRecommend = jsonArr[i]["recommend"].AsBool;
                server.isSelected = jsonArr[i]["selected"].AsBool;
                server.hasEvent = jsonArr[i]["hasEvent"].AsBool;
                this.lstServer.Add(server);
            }

            hideAllForm();
            // evvaTor is tested as a Unity object, so a destroyed popup counts as absent.
            if (showEvvaTor && evvaTor)
            {
                evvaTor.ClosePopupEvvaTor();
            }

            m_ServerForm.turnOn();

            // Fill data server
            if (lstServer.Count > 0)
            {
                Debug.Log("ID SV: " + UserModel.User.loginInfo.serverId);
                // A stored server id takes priority: the form shows the stored ip and name, and
                // newMission follows hasEvent of the listed server with that id, staying unchanged
                // if none matches.
                if (!Util.IsStringEmpty(UserModel.User.loginInfo.serverId))
                {
                    int svID = int.Parse(UserModel.User.loginInfo.serverId);
                    m_ServerForm.fillData(svID, UserModel.User.loginInfo.ip, UserModel.User.loginInfo.servername);
                    for (int i = 0; i < lstServer.Count; i++)
                    {
                        if (lstServer[i].id == svID)
                        {
                            if (lstServer[i].hasEvent)
                            {
                                UserModel.User.newMission = 1;
                            }
                            else
                            {
                                UserModel.User.newMission = 0;
                            }
                        }
                    }
                }
                else
                {
                    // Without a stored id, each server flagged selected or new overwrites the
                    // choice in turn, so the last such server in the list ends up chosen.
                    // newMission is rewritten for every server and ends as the last server's
                    // hasEvent.
                    for (int i = 0; i < lstServer.Count; i++)
                    {
                        if (lstServer[i].isSelected || lstServer[i].isNew)
                        {
                            m_ServerForm.fillData(lstServer[i].id, lstServer[i].ip, lstServer[i].name);
                            UserModel.User.loginInfo.serverId = string.Empty + lstServer[i].id;
                            UserModel.User.loginInfo.ip = lstServer[i].ip;
                            UserModel.User.loginInfo.servername = lstServer[i].name;
                        }
                        if (lstServer[i].hasEvent)
                        {
                            UserModel.User.newMission = 1;
                        }
                        else
                        {
                            UserModel.User.newMission = 0;
                        }
                    }
                }
            }

            // This check reads latestVersion, while the "sub" branch reads platestVersion.
            string latestVersion = jsonNode["latestVersion"].Value;
            bool forceUpdate = jsonNode["forceUpdate"].AsBool;
            string latestVersionUrl = jsonNode["latestVersionUrl"].Value;

            // Compared part by part, as in the "sub" branch.
            Version currentVersion = new Version(latestVersion);
            Version localVersion = new Version(ClientInfo.version);

            // lstShowBuy is cleared on each login and refilled from topUrls, with the title as key
            // and the url as value; the text "null" marks an absent list.
            UserModel.getInstance().lstShowBuy.Clear();

            // Top top
            if (!jsonNode["topUrls"].Value.Equals("null"))
            {
                JSONArray arrTop = jsonNode["topUrls"].AsArray;
                for (int i = 0; i < arrTop.Count; i++)
                {
                    string nameTop = arrTop[i]["title"].Value;
                    string urlTop = arrTop[i]["url"].Value;

                    UserModel.getInstance().lstShowBuy.Add(nameTop, urlTop);
                }
            }

            Debug.Log(localVersion + " - " + currentVersion);
            // A forced update shows one button that only opens the update URL and never reaches
            // loadPack. An optional update also reaches loadPack, through its second callback.
            if (localVersion < currentVersion)
            {
                if (forceUpdate)
                {
                    string msg = "Phiên bản đã quá cũ. Bạn phải cập nhật phiên bản mới nhất " + latestVersion + " để tiếp tục";
                    PopupConfirm.showYourSelf(msg, "Cập nhật", string.Empty, delegate(object arg0)
                    {
                        Application.OpenURL(latestVersionUrl);
                    });
                }
                else
                {
                    string msg = "Đã có phiên bản mới " + latestVersion + ". Bạn có muốn cập nhật?";
                    PopupConfirm.showYourSelf(msg, "Cập nhật", "Bỏ qua", delegate(object arg0)
                    {
                        Application.OpenURL(latestVersionUrl);
                    }, null, delegate(object arg0)
                    {
                        GGHttpRequest.getInstance().loadPack();
                    });
                }
            }
            else
            {
                // An up-to-date client moves straight on to the content pack list.
                GGHttpRequest.getInstance().loadPack();
            }
        }
    }

    /// <summary>
    /// Handles server events by id: clan join, server login, character choice and login failure;
    /// other ids reach only the base class.
    /// </summary>
    public override void ProcessKEvent(int eventId, byte[] data)
    {
        base.ProcessKEvent(eventId, data);
        // The join reply carries the clan name as its first string and the clan id as its first
        // long, narrowed to int, before the clan editor scene loads.
        if (eventId == XConstant.CLAN_EVENT_JOIN)
        {
            CommonVector response1 = GGHttpRequest.parse<CommonVector>(data);
            Debug.Log(response1.aString[0]);
            ClanWarEditorModel.Instance.clanName = response1.aString[0];
            ClanWarEditorModel.Instance.clanID = (int)response1.aLong[0];
            LoadScene("EditorClanScene");
        }
        else if (eventId == XConstant.LOGIN_TO_SERVER)
        {
            // The player info cache is cleared before the new login reply is parsed into
            // UserModel.
            PlayerInfoCacher.GetInstance().Clear();
            Login response = GGHttpRequest.parse<Login>(data);
            UserModel.User.parse(response, true);


            // Players who belong to a clan also request their support time.
            if (response.user.clanId != 0)
            {
                GGHttpRequest.getInstance().getSupportTime();
            }

            SaveLoadPreferenceData.Instance.Save();

            // Two fixed usernames lead to other scenes. Otherwise CLAN_WAR mode goes on to clan
            // join, and other modes load hero creation when no screen name exists yet, or the home
            // scene after guide and database setup.
            if (UserModel.getInstance().loginInfo.username.Equals("testerreplay"))
            {
                LoadScene("InboxOtherUserScene");
            }
            else if (UserModel.getInstance().loginInfo.username.Equals("testerbattletest"))
            {
                UserModel.Reset();
                BattleModel.getInstance().nameTeam1 = "Team1";
                BattleModel.getInstance().nameTeam2 = "Team2";

                LoadScene("EditorScene");
            }
            else if (modeGame == MODE.CLAN_WAR)
            {
                GGHttpRequest.getInstance().clanEventJoin();
            }
            else
            {
                if (string.IsNullOrEmpty(UserModel.User.baseInfo.screenname))
                {
                    LoadScene("BasicHeroScene");
                }
                else
                {
                    GuideManager.getInstance().setGuideDoneFist();
                    GGDataBase.getInstanse().initData();
                    Debug.Log("GGGGGG");
                    LoadScene("HomeScene");
                }
            }
        }
        else if (eventId == XConstant.SELECT_USER)
        {
            CommonVector response4 = GGHttpRequest.parse<CommonVector>(data);
            List<string[]> lstUserName = new List<string[]>();
            // aString holds pairs in order, id then display name: [id1, name1, id2, name2] becomes
            // two rows. A pick passes back the id, which ServerItemScript keeps as the row's click
            // data.
            for (int i = 0; i < response4.aString.Count; i += 2)
            {
                string[] a = new string[] { response4.aString[i], response4.aString[i + 1] };
                lstUserName.Add(a);
            }
            PopupListServer.showYourSelf(lstUserName, delegate(object data1)
            {
                string userName = (string)data1;
                GGHttpRequest.getInstance().loginToServerNew(userName);

            });
        }
        else if (eventId == XConstant.LOGIN_FAILED)
        {
            // After a failure the login UI is shown again, and preferences are still saved.
            Toast.show("Lỗi đăng nhập!", 1.5f);

            if (!showEvvaTor)
            {
                hideAllForm();
	            m_LoginForm.turnOn();
            }
            else
            {
                if (evvaTor != null)
                {
                    evvaTor.ShowPopupEvvaTor(1);
                }
            }
            SaveLoadPreferenceData.Instance.Save();
        }
    }

    /// <summary>
    /// Sets the frame rate, keeps the screen awake and the app running in the background, and loads
    /// saved preferences so loginInfo is filled before any reply arrives. It then wires the form
    /// callbacks, creates evvaTor when needed, and requests the first config last so every handler
    /// is in place before replies come in.
    /// </summary>
    void Start()
    {
        Application.targetFrameRate = 30;

        if(m_TextVersion != null)
        {
            m_TextVersion.text = "v" + ClientInfo.version;
        }

        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        Application.runInBackground = true;
        NetController.showYourSelf();
        GGSoundManagerEditor.showYourSelf();

        SaveLoadPreferenceData.Instance.Load();

        m_ServerForm.onCloseCallback = delegate()
        {
            if (!showEvvaTor)
            {
	            hideAllForm();
	            m_LoginForm.turnOn();
            }
            else
            {
                if (evvaTor != null)
                {
                    evvaTor.ShowPopupEvvaTor(1);
                }
            }
        };

        m_ServerForm.onShowServerListCallback = delegate()
        {
            createServerList();
        };

        // The switches between forms are wired only when the serialized forms are in use.
        if (!showEvvaTor)
        {
            hideAllForm();

	        m_LoginForm.onRegisterCallback = delegate()
	        {
	            hideAllForm();
	            m_RegisterForm.turnOn();
	        };

	        m_RegisterForm.onCancelCallback = delegate()
	        {
	            hideAllForm();
	            m_LoginForm.turnOn();
	        };
        }
        else
        {
            if (evvaTor == null)
            {
                // The popup is created under the canvas panel only when no reference is already
                // set.
                GameObject evvaTorInstance = (GameObject)Util.createPrefabWithParent("Prefabs/EvvaTor/PopupLoginEvvaTor", Util.CanvasPanel);
                evvaTor = evvaTorInstance.GetComponent<PopupLoginEvvaTorController>();
            }
        }

        GGHttpRequest.getInstance().getFirstConfig();
    }

    /// <summary>
    /// Draws download progress each frame once a download has started. Below full progress it shows
    /// the name and percent and fills the bar; at full progress with items still queued it shows an
    /// unpacking message; otherwise it clears the text.
    /// </summary>
    void Update()
    {
        if (wwwDownload != null)
        {
            if (wwwDownload != null && wwwDownload.progress != 1)
            {
                loadingBar.SetActive(true);
                string url = lstAssetDownload[0].url;
                int version = lstAssetDownload[0].version;
                string name = lstAssetDownload[0].name;
                currentDownload.text = "Đang tải : " + name + " " +
                    (wwwDownload.progress * 100).ToString(".0") + "%";

                // Finished bundles plus a share of the current one: with 4 queued, 2 done and the
                // third at 50%, 0.5 + 0.5/4 = 0.625.
                imgLoadingBar.fillAmount = fillAmount + (wwwDownload.progress / maxLstAsset);
            }
            else if (lstAssetDownload.Count > 0)
            {
                string name = lstAssetDownload[0].name;
                currentDownload.text = "Đang giải nén: " + name + "\nVui lòng chờ";
            }
            else
            {
                currentDownload.text = string.Empty;
            }
        }
    }
}
