/*
 * Builds and sends every client request to the login and game servers and routes the replies back
 * into the game. Two paths exist. Login-style calls build a query-string URL for SERVER_LOGIN and
 * go through sendDataHTTP as a GET, and the whole reply goes to Game.Instance.RequestHttpComplete.
 * In-game calls wrap their arguments in a CommonVector, serialize it into an Action inside a
 * RequestData stamped with the session id, and POST the protobuf bytes to loginInfo.ip; each
 * action in the returned ResponseData goes to Game.Instance.ProcessKEvent. Both paths run as
 * coroutines on Game.Instance.netControl and share the isLoading flag behind the loading
 * indicator, and one lazily created instance is reached through Http or getInstance.
 */
using UnityEngine;
using System.Collections;
using Stores;
using melrano;
using System.Collections.Generic;
using System.IO;
using System;
using ProtoBuf.Meta;
using battle.common.entity;
using Action = melrano.Action;

//The class will handle all sending and raciving request from client to server.
public class GGHttpRequest
{
    /// <summary>
    /// Platform tag read only by buyIAP; getClientInfor and the login-to-server vectors write
    /// "ANDROID" themselves, so changing this field does not change what those requests carry.
    /// </summary>
    public string OS = "ANDROID";
    // The login server address; the SERVER_LOGIN setting (environment) points it elsewhere, e.g. at a stand-in.
    private string SERVER_LOGIN = Environment.GetEnvironmentVariable("SERVER_LOGIN") ?? "http://api.game-server.example:9020/"; // IMMORTAL #1

    // khai báo biết biến kết nui.
    private static GGHttpRequest instance;
    private string warning = "Không thể kết nối đến hệ thống. Vui lòng kiểm tra lại kết nối mạng!!!";
    /// <summary>
    /// Set when a request starts and cleared as soon as its coroutine gets a reply, before any
    /// error check. sendDataHTTP drops calls while it is true; post only uses it to decide whether
    /// to show the loading indicator again.
    /// </summary>
    public bool isLoading = false;
    /// <summary>
    /// The constructor is public, so other instances can be made; each such instance has its own
    /// isLoading and SERVER_LOGIN and is not the object Http returns.
    /// </summary>
    public GGHttpRequest()
    {

    }
    //có retunr static instant object;
    public static GGHttpRequest Http
    {
        // Creates the shared instance on first read and returns the same object afterwards;
        // getInstance fills the same static field, so once either accessor has run both return
        // that one object.
        get
        {
            if (instance == null)
            {
                instance = new GGHttpRequest();
            }
            return instance;
        }
    }
 
	#region for hide
	/// <summary>
	/// For fix hide
	/// </summary>
	/// <returns>The instance.</returns>
    public static GGHttpRequest getInstance()
    {
        // Same lazy creation as the Http property; whichever is called first creates the object
        // that the other then returns.
        if (instance == null)
        {
            instance = new GGHttpRequest();
        }
        return instance;
    }

    /// <summary>
    /// Wraps one CommonVector into a single action and posts it in its own RequestData. Most public
    /// request methods end here, so each call is one POST to the game server carrying one action.
    /// </summary>
    protected void sendCommonVector(int eventId, CommonVector cv)
    {
        Action action = genAction(eventId, cv);

        RequestData rq = new RequestData();
        rq.newAction.Add(action);
        post(rq);
    }

    /// <summary>
    /// For actions with no arguments: genAction receives null, so the action carries its id while
    /// its data field is left unset.
    /// </summary>
    protected void sendNoData(int eventId)
    {
        Action action = genAction(eventId, null);
        RequestData rq = new RequestData();
        rq.newAction.Add(action);
        post(rq);
    }

    /// <summary>
    /// Batches prebuilt actions, for example from genListAction, into one RequestData so they
    /// travel in a single POST and their replies return in one ResponseData. Actions keep list
    /// order; an empty list still sends a request holding no actions.
    /// </summary>
    public void sendSomeRequest(List<Action> lstAction)
    {
        RequestData rq = new RequestData();
        for (int i = 0; i < lstAction.Count; i++)
        {
            rq.newAction.Add(lstAction[i]);
        }
        post(rq);
    }

    /// <summary>
    /// Game-server variant of the GET path: the relative path is prefixed with loginInfo.ip, so
    /// this only works after login has filled that field.
    /// </summary>
    protected void sendDataHTTPServerGame(string url)
    {
        string url2 = UserModel.User.loginInfo.ip;
        sendDataHTTP(url2 + url, true);
    }

    /// <summary>
    /// Same GET path, but the relative path is prefixed with the login server address.
    /// </summary>
    protected void sendDataHTTPServerLogin(string url)
    {
        sendDataHTTP(SERVER_LOGIN + url, true);
    }

    /// <summary>
    /// Starts a GET unless one is already loading, in which case the call is dropped without notice
    /// or retry. The client-info query starts with "&amp;" and is appended straight onto url, so
    /// url must already contain "?". netControl is null-checked for the indicator but not for
    /// StartCoroutine, so it must exist before any request is made.
    /// </summary>
    protected void sendDataHTTP(string url, bool needClientInfo=true)
    {
        if (!isLoading)
        {
            isLoading = true;
            if (Game.Instance.netControl != null)
            {
                Game.Instance.netControl.showLoading();
            }
            WWWForm rawdata = new WWWForm();
            // A WWW built from a URL alone issues a GET; with needClientInfo false nothing is
            // appended and url is requested as given.
            WWW www = new WWW(url + getClientInfor(needClientInfo));
            Game.Instance.netControl.StartCoroutine(WaitForRequestHTTP(www));
        }
    }

    /// <summary>
    /// Posts to the game-server address stored at login in loginInfo.ip.
    /// </summary>
    protected void post(RequestData request)
    {
        string ip = UserModel.User.loginInfo.ip;
        post(ip, request);
    }

    /// <summary>
    /// Virtual so a subclass can redirect or wrap game-server posts. Unlike sendDataHTTP, the
    /// request is sent whatever isLoading holds; the flag only decides whether the indicator is
    /// shown, so posts may overlap, and the first reply to arrive clears the shared flag and hides
    /// the indicator for all of them.
    /// </summary>
    protected virtual void post(string url, RequestData request)
    {
        if (!isLoading)
        {
            isLoading = true;
            if (Game.Instance.netControl != null)
            {
                Game.Instance.netControl.showLoading();
            }
        }
        processRequest(url, request);
    }

    protected void processRequest(string url, RequestData request)
    {
        // The session id must be written before serializing, because the bytes sent are a snapshot
        // of request at that moment; setting it afterwards would not reach the server.
        request.session = UserModel.User.loginInfo.sessionId;
        // The outer RequestData is encoded with the same serializer as each action's payload, so
        // payloads travel as protobuf bytes nested inside protobuf.
        byte[] data = selialize(request);
        WWWForm rawdata = new WWWForm();
        // Passing a byte body makes WWW send a POST with those bytes; the headers come from an
        // empty form.
        WWW www = new WWW(url, data, rawdata.headers);
        // The coroutine runs on netControl's MonoBehaviour, so the reply is handled on Unity's
        // main thread on a later frame, after this method has returned.
        Game.Instance.netControl.StartCoroutine(WaitForRequest(www));
        //debug
        if (request.action != null)
        {
            // Logs the single action field when it is set; otherwise logs all batched ids, for
            // example "▲ request action= 12, 40" for two actions, with TrimEnd dropping the
            // trailing comma and space.
            Debug.Log("▲ request action= " + request.action.actionId);
        }
        else
        {
            int[] action = new int[request.newAction.Count];
            String str = "▲ request action= ";
            for (int k = 0; k < request.newAction.Count; k++)
            {
                str += request.newAction[k].actionId + ", ";
            }
            Debug.Log(str.TrimEnd(',', ' '));
        }

    }

    /// <summary>
    /// Waits for the POST, clears the loading state, then decodes the body as ResponseData and
    /// forwards each action id with its raw data to Game.Instance.ProcessKEvent in the order the
    /// server listed them. A failed request only shows the warning toast, so no handler is called
    /// for it.
    /// </summary>
    private IEnumerator WaitForRequest(WWW www)
    {
        yield return www;
        // Cleared before the error check so that a failed request does not leave sendDataHTTP
        // blocked for later calls.
        isLoading = false;
        if (Game.Instance.netControl != null)
        {
            Game.Instance.netControl.hideLoading();
        }
        //check error
        if (string.IsNullOrEmpty(www.error))
        {
            MemoryStream stream = new MemoryStream(www.bytes);


            PbMethodSerializer serializer = new PbMethodSerializer();
            // Decoding is not wrapped in try/catch here, so a body that is not a valid
            // ResponseData throws inside the coroutine and ends it before any action is
            // dispatched.
            ResponseData result = (ResponseData)serializer.Deserialize(stream, null, typeof(ResponseData));

            foreach (Action act in result.aAction)
            {
                Debug.Log("▼ response action= " + act.actionId);
                // act.data is passed on still encoded; parse<T> is the helper that decodes bytes
                // of this kind into a chosen type.
                Game.Instance.ProcessKEvent(act.actionId, act.data);
            }
        }
        else
        {
            // The toast lasts two seconds and shows the warning line followed by the raw error
            // text.
            Toast.show(warning + "\n" + www.error, 2f);
        }
    }

    /// <summary>
    /// GET counterpart of WaitForRequest: clears the loading state and, on success, passes the
    /// whole WWW to Game.Instance.RequestHttpComplete, which reads the login server's reply.
    /// Exceptions from hiding the indicator, from that handler or from building the toast are
    /// caught and logged by message.
    /// </summary>
    private IEnumerator WaitForRequestHTTP(WWW www)
    {
        yield return www;
        isLoading = false;
        try
        {

            if (Game.Instance.netControl != null)
            {
                Game.Instance.netControl.hideLoading();
            }

            if (string.IsNullOrEmpty(www.error))
            {

                Game.Instance.RequestHttpComplete(www);
            }
            else
            {

                string error = www.error;
                // When the error text contains the full request URL, that URL is swapped for the
                // client-info query, so the toast shows the device fields instead of the login
                // parameters in the path. getClientInfor is called again here, so the carrier
                // lookup runs a second time.
                if (error.Contains(www.url))
                {
                    error = error.Replace(www.url, getClientInfor(true));
                }
                Toast.show(warning + "\n" + error, 2f);
            }
        }
        catch (Exception ex)
        {
            Debug.LogError(ex.Message);
        }
    }

    /// <summary>
    /// Asks an Android-side helper class for the carrier name, passing the current Unity activity.
    /// A null result becomes an empty string, and any exception, for example when the Java class
    /// cannot be loaded, also returns an empty string, so callers can escape the value without a
    /// null check.
    /// </summary>
    public static string GetNetworkOperatorName()
    {
        try
        {
            AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
            AndroidJavaObject androidJavaObject = new AndroidJavaObject("com.weldarel.lib.GrepLib");
            string result = androidJavaObject.CallStatic<string>("getCarrierName", new object[]
        {
            currentActivity
        });
            if (result == null)
            {
                result = string.Empty;
            }
            return result;
        }
        catch (Exception)
        {
            return string.Empty;
        }
    }

    /// <summary>
    /// Builds the device query appended to every GET: escaped udid, os, device model, CP code,
    /// version and carrier, each field introduced by "&amp;". With need false it returns an empty
    /// string. It is rebuilt on each call, so the carrier lookup runs once per request.
    /// </summary>
    private string getClientInfor(bool need)
    {
        string str = string.Empty;
        if (need == true)
        {
            // os is always the literal "ANDROID" rather than the OS field; every value is escaped,
            // so spaces or "&" in a device model cannot break the query.
            str = "&udid=" + WWW.EscapeURL(SystemInfo.deviceUniqueIdentifier) + "&os=" + WWW.EscapeURL("ANDROID") + "&device=" + WWW.EscapeURL(SystemInfo.deviceModel) + "&cp=" + WWW.EscapeURL(ClientInfo.CP_CODE) +
               "&version=" + WWW.EscapeURL(ClientInfo.version) + "&operator=" + WWW.EscapeURL(GetNetworkOperatorName());
        }
        return str;
    }

    /// <summary>
    /// Decodes protobuf bytes into T with the same serializer used for outgoing requests; T must be
    /// a type that serializer knows. Static, so handlers can use it without the instance.
    /// </summary>
    public static T parse<T>(byte[] data)
    {
        MemoryStream stream = new MemoryStream(data);
        PbMethodSerializer serializer = new PbMethodSerializer();
        T result = (T)serializer.Deserialize(stream, null, typeof(T));
        return result;
    }
    //Call request serialize
    private byte[] selialize(object data)
    {
        // Encodes any serializer-known object into a fresh byte array; used for RequestData
        // bodies, for action payloads and inside genAction.
        MemoryStream stream = new MemoryStream();
        PbMethodSerializer serializer = new PbMethodSerializer();
        serializer.Serialize(stream, data);
        byte[] result = stream.ToArray();
        return result;
    }
    #endregion

    /// <summary>
    /// Creates an action with the given id; non-null data is serialized into action.data, while
    /// null leaves data unset. Public so callers can build actions for sendSomeRequest.
    /// </summary>
    public Action genAction(int eventId, System.Object data = null)
    {
        Action action = new Action();
        action.actionId = eventId;

        if (data != null)
        {
            action.data = selialize(data);
        }
        return action;
    }

    /// <summary>
    /// Makes one action per dictionary entry, in the dictionary's enumeration order; because keys
    /// are unique, each event id appears at most once in the resulting batch.
    /// </summary>
    public List<Action> genListAction(Dictionary<int, System.Object> dict_eventId_data)
    {
        List<Action> lstAction = new List<Action>();
        foreach (KeyValuePair<int, System.Object> kvp in dict_eventId_data)
        {
            int eventId = kvp.Key;
            object data = kvp.Value;

            Action action = genAction(eventId, data);
            lstAction.Add(action);
        }
        return lstAction;
    }

    #region Login, Register and change password

    public void getFirstConfig()
    {
        // The path ends in "?", so the "&"-prefixed client info appended by sendDataHTTP forms the
        // query.
        String url = SERVER_LOGIN + "sub?";
        sendDataHTTP(url);
    }

    /// <summary>
    /// Registers a new account. The name is lowercased first, then lengths (4 to 25 characters
    /// inclusive) and character sets are checked in that order; the first failing rule shows a
    /// 1.5-second toast and returns without sending anything.
    /// </summary>
    public void register(string username, string password,string phone)
    {
        username = username.ToLower();
        if (username.Length < 4 || username.Length > 25)
        {
            Toast.show("Tên đăng nhập phải dài từ 4 - 25 ký tự", 1.5f);
            return;
        }
        if (password.Length < 4 || password.Length > 25)
        {
            Toast.show("Mật khẩu phải dài từ 4 - 25 ký tự", 1.5f);
            return;
        }

        if (!isUserName(username))
        {
            Toast.show("Tên đăng nhập chỉ được có số và chữ", 1.5f);
            return;
        }
        if (!isPassword(password))
        {
            Toast.show("Mật khẩu không được lưu ký tự đặc biệt", 1.5f);
            return;
        }

        // The salt is the current millisecond, 0 to 999, as unpadded text: millisecond 7 gives
        // "7". The checksum is MD5 applied twice over username, password and salt joined; for
        // username "abc1", password "pw12" and millisecond 42 the inner input is "abc1pw1242".
        String salt = DateTime.Now.Millisecond + "";
        String checkSum = Util.Md5Sum(Util.Md5Sum(username + password + salt));

        // The salt holds only digits, so it is appended unescaped; sendDataHTTP then adds the
        // client-info query after the mobile number.
        String url = SERVER_LOGIN + "register?" + "username=" + WWW.EscapeURL(username) + "&password=" + WWW.EscapeURL(password) + "&salt=" + salt + "&checksum=" + checkSum + "&mobile=" + WWW.EscapeURL(phone);
        sendDataHTTP(url);
    }

    /// <summary>
    /// Links the device account to a username and password, sending profile details as JSON in
    /// regFull. No length or character checks run here, unlike register.
    /// </summary>
    public void LinkAcc(string username, string password, string phoneNumber, string email, string fullname, string birth, string cmnd)
    {
        username = username.ToLower();

        //Chuyển đổi các biến thành json tránh mã hoá
        String json = JsonUtility.ToJson(new JsonRegister()
        {
            id = cmnd,
            email = email,
            dob = birth,
            name = fullname,
        });
        //mã hoá json thành url dưới dạng UTF8
        String regFullScreen = WWW.EscapeURL(json);

        // Same millisecond salt as register.
        string sault = DateTime.Now.Millisecond + "";
        //id thiết bị 
        String udid = WWW.EscapeURL(SystemInfo.deviceUniqueIdentifier);
        //mã hoá check sum
        String checkSum = Util.Md5Sum(Util.Md5Sum(udid + username + password + sault));
        //tạo gói tin gửi lên server
        String url = SERVER_LOGIN + "linkAcc?" + "usernameLink=" + WWW.EscapeURL(username) +
            "&passwordLink=" + WWW.EscapeURL(password) + "&salt=" + sault +
            "&checksum=" + checkSum + "&mobile=" + WWW.EscapeURL(phoneNumber) +
            "&regFull=" + WWW.EscapeURL(regFullScreen);
        sendDataHTTP(url);
    }

    /// <summary>
    /// Links the logged-in Facebook account, read from loginInfo.username, to a username and
    /// password; the checksum input starts with that Facebook name, followed by username, password
    /// and salt.
    /// </summary>
    public void linkAccFB(string username, string password, string phoneNumber)
    {
        username = username.ToLower();
        string fbUsername = UserModel.getInstance().loginInfo.username;
        string sault = DateTime.Now.Millisecond + "";
        string checkSum = Util.Md5Sum(Util.Md5Sum(fbUsername + username + password + sault));
        // The path is built without the server prefix and joined to SERVER_LOGIN when sent; the
        // result is the same URL shape as LinkAcc.
        string url = "linkAcc?" + "fbUsername=" + WWW.EscapeURL(fbUsername) + "&usernameLink=" + WWW.EscapeURL(username) + "&passwordLink=" + WWW.EscapeURL(password) + "&salt=" + sault + "&checksum=" + checkSum + "&mobile=" + WWW.EscapeURL(phoneNumber);
        sendDataHTTP(SERVER_LOGIN+url);
    }

    /// <summary>
    /// Only the new password is validated (length 4 to 25, then characters), and the username and
    /// old password are sent as given. The checksum covers username, old password and salt but not
    /// the new password.
    /// </summary>
    public void changePassWord(string username, string oldPass, string newPass)
    {
        if (newPass.Length < 4 || newPass.Length > 25)
        {
            Toast.show("Mật khẩu phải dài từ 4- 25 kí tự", 1.5f);
            return;
        }
        if(!isPassword(newPass)){
            Toast.show("Mật khẩu không được dùng kí tự đặc biệt",1.5f);
            return;
        }
        String sault = DateTime.Now.Millisecond + "";

        String checkSum = Util.Md5Sum(Util.Md5Sum(username + oldPass + sault));
        sendDataHTTP(SERVER_LOGIN + "changePassword?" + "username=" + WWW.EscapeURL(username) + "&oldPassword=" + WWW.EscapeURL(oldPass) + "&salt=" + sault + "&newPassword=" + WWW.EscapeURL(newPass) + "&checksum=" + checkSum);
    }

    /// <summary>
    /// True when every character lies in printable ASCII 33 to 126, which excludes spaces, control
    /// characters and non-ASCII letters. An empty string passes; the callers check length first.
    /// </summary>
    private bool isPassword(string pass){
        for (int i = 0; i < pass.Length; i++)
        {
            if (pass[i] < 33 || pass[i] > 126)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Accepts only ASCII digits (48 to 57), capital letters (65 to 90) and small letters (97 to
    /// 122); each nested test runs only when the previous range missed, and a character outside all
    /// three returns false. An empty name returns true. Register lowercases first, so capitals
    /// never reach here from that path.
    /// </summary>
    private bool isUserName(string name)
    {
        for (int i = 0; i < name.Length; i++)
        {
            if (name[i] < 48 || name[i] > 57)
            {
                if (name[i] < 65 || name[i] > 90)
                {
                    if (name[i] < 97 || name[i] > 122)
                    {
                        return false;
                    }
                }
            }
        }

        return true;
    }

    /// <summary>
    /// Shape of the regFull JSON in LinkAcc; the field names become the JSON keys, so renaming one
    /// changes what the server receives.
    /// </summary>
    public class JsonRegister
    {
        public string id;
        public string email;
        public string dob;
        public string name;
    }

    /// <summary>
    /// Login by username and password: lowercases the name, checks that both are 4 to 25
    /// characters, then sends the same salted double-MD5 checksum as register. No character-set
    /// check runs here, so names that register would reject can still be tried.
    /// </summary>
    public void loginChooseServer(string username, string password)
    {
        username = username.ToLower();
        if (username.Length < 4 || username.Length > 25)
        {
            Toast.show("Tên đăng nhập phải dài từ 4- 25 kí tự", 1.5f);
            return;
        }
        if (password.Length < 4 || password.Length > 25)
        {
            Toast.show("Mật khẩu phải dài từ 4- 25 kí tự", 1.5f);
            return;
        }
        String sault = DateTime.Now.Millisecond + "";
        String checkSum = Util.Md5Sum(Util.Md5Sum(username + password + sault));
        String url = SERVER_LOGIN + "login?username=" + WWW.EscapeURL(username) + "&password=" + WWW.EscapeURL(password) + "&salt=" + sault + "&checksum=" + checkSum;
        sendDataHTTP(url);
    }

    /// <summary>
    /// Instant login tied to the device: the checksum covers the escaped udid and the salt, and the
    /// udid itself arrives in the appended client info. The path contains "?&amp;", so the query
    /// begins with an empty field before salt.
    /// </summary>
    public void playNow()
    {
        String sault = DateTime.Now.Millisecond + "";
        String udid = WWW.EscapeURL(SystemInfo.deviceUniqueIdentifier);
        String checkSum = Util.Md5Sum(Util.Md5Sum(udid + sault));
        String url = SERVER_LOGIN + "loginInstant?&salt=" + sault + "&checksum=" + checkSum;
        sendDataHTTP(url);
    }
    public void loadPack()
    {
        // Fixed query for the pack request; client info is appended after it with "&".
        String url = SERVER_LOGIN + "pack4?p=5";
        sendDataHTTP(url);
    }

    /// <summary>
    /// Logs into the chosen game server through an action. The first string joins server id and
    /// username with "_", so server 3 and "abc1" give "3_abc1", followed by version, platform and
    /// CP code.
    /// </summary>
    public void loginToServer(string username)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aString.Add(UserModel.User.loginInfo.serverId + "_" + username);
        cv.aString.Add(ClientInfo.version);
        cv.aString.Add("ANDROID");
        cv.aString.Add(ClientInfo.CP_CODE);
        sendCommonVector(XConstant.LOGIN_TO_SERVER, cv);
    }

    /// <summary>
    /// Same four strings as loginToServer, but the username is sent as given, without the server-id
    /// prefix, under a different action id.
    /// </summary>
    public void loginToServerNew(string username)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aString.Add(username);
        cv.aString.Add(ClientInfo.version);
        cv.aString.Add("ANDROID");
        cv.aString.Add(ClientInfo.CP_CODE);
        sendCommonVector(XConstant.LOGIN_TO_SERVER_NEW, cv);
    }

    /// <summary>
    /// Facebook login: the id gets an "fb" prefix, so "123" becomes "fb123", and the checksum
    /// covers the prefixed id, the token and the salt.
    /// </summary>
    public void LoginFaceBook(String fid, String token)
    {
        fid = "fb" + fid;
        String sault = DateTime.Now.Millisecond + "";

        String checkSum = Util.Md5Sum(Util.Md5Sum(fid + token + sault));
        // The salt is sent both as password and as salt, and neither the id nor the access token
        // is escaped here.
        sendDataHTTP(SERVER_LOGIN + "loginFB?" + "fbId=" + fid + "&password=" + sault + "&accessToken=" + token + "&salt=" + sault + "&checksum=" + checkSum);
    }
    #endregion

    #region Battle

    /// <summary>
    /// Sends the recorded battle inputs so the server can check the battle. Each ClientInput
    /// becomes a PbInput holding all its positions and its turn, in recorded order, and the action
    /// id comes from BattleModel.serviceVerifyId rather than an XConstant.
    /// </summary>
    public void verifyBattle()
    {
        PbBattleVerify battle = new PbBattleVerify();
        battle.battleId = BattleModel.getInstance().battleId;
        foreach (ClientInput cInput in BattleModel.getInstance().mode.AInput)
        {
            PbInput input = new PbInput();
            foreach (int ischeck in cInput.aPos)
            { 
             input.aPos.Add(ischeck);
            }
            input.turn = cInput.turn;
            battle.aInput.Add(input);
        }
        // Built by hand rather than with genAction because the id is read from BattleModel; the
        // effect is the same as genAction with non-null data.
        Action action = new Action();
        action.actionId = BattleModel.getInstance().serviceVerifyId;
        action.data = selialize(battle);
        RequestData rq = new RequestData();
        rq.newAction.Add(action);
        post(rq);
    }

    #endregion

    #region NGay 03
    /// <summary>
    /// The long list is [heroId, heroId] and the new name goes in aString.
    /// </summary>
    public void updateScreenName(int heroId, string screenname)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(heroId);
        cv.aLong.Add(heroId);
        cv.aString.Add(screenname);
        sendCommonVector(XConstant.UPDATE_SCREEN_NAME, cv);
    }
    public void rankSilverInfor()
    {
        sendNoData(XConstant.RANK_SILVER_INFOR);
    }
    public void updateChienLuc()
    {
        sendNoData(XConstant.UPDATE_CHIENLUC);
    }


    /// <summary>
    /// One long per hero id in array order; an empty array sends an empty vector.
    /// </summary>
    public void GetFullInforHero(int[] heroId)
    {
        CommonVector cv = new melrano.CommonVector();
        for (int i = 0; i < heroId.Length; i++)
        {
            cv.aLong.Add(heroId[i]);
        }
        sendCommonVector(XConstant.HERO_FULL_INFO, cv);
    }
    public void getSoulList() 
	{
        sendNoData(XConstant.LIST_SOUL);
	}
  
    public void getHeroList()
    {
        sendNoData(XConstant.HERO_LIST);
    }
    public void getTraCuu()
    {
        sendNoData(XConstant.TRA_CUU);
    }
    public void soulCallHero(int heroId)
    {
        CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(heroId);
        sendCommonVector(XConstant.SOUL_CALL_HERO, cv);
    }
    /// <summary>
    /// The first long is the hero being upgraded, followed by every id in arrHero. upgradeHeroNew
    /// uses the same action with only the hero id, so the two requests differ only in vector
    /// length.
    /// </summary>
    public void upgradeHero(int hero, int[] arrHero)
    {
        CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(hero);
        for (int i = 0; i < arrHero.Length; i++)
        {
            cv.aLong.Add(arrHero[i]);
        }
        sendCommonVector(XConstant.UPGRADE_HERO, cv);
    }
    public void requestSoulMahoa(int heroId)
    {
        CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(heroId);
        sendCommonVector(XConstant.REQUEST_SOUL_MAHOA, cv);
    }
    public void mahoaHero(int heroId, int heroChooseId)
    {
        CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(heroId);
        cv.aLong.Add(heroChooseId);
        sendCommonVector(XConstant.MAHOA, cv);
    }
    public void upgradeHeroNew(int idHero)
    {
        CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(idHero);
        sendCommonVector(XConstant.UPGRADE_HERO, cv);
    }
    public void soulFreeReceive(int heroId)
    {
        CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(heroId);
        sendCommonVector(XConstant.SOUL_FREE_RECEIVE, cv);
    }
    public void soulFreeStatus()
    {
        sendNoData(XConstant.SOUL_FREE_STATUS);
    }
    /// <summary>
    /// Forwards a vector the caller has already built, unchanged.
    /// </summary>
    public void SortHeroCard(CommonVector cVector)
    {
        sendCommonVector(XConstant.ACTION_SORT_CARD, cVector);
    }
    public void rankRecieveSilver()
    {
        sendNoData(XConstant.RANK_RECEIVE_SILVER);
    }
    #endregion
    public void topPlayer(int type)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(type);
        sendCommonVector(XConstant.TOP_PLAYER, cv);
    }
    public void getConfigStatus()
    {
        sendNoData(XConstant.CFG_STATUS);
    }
    public void setConfig(int proxy)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(proxy);
        sendCommonVector(XConstant.CFG_SAVE, cv);
    }
    public void topTabName()
    {
        sendNoData(XConstant.TOP_LIST_TAB_NAME);
    }
    public void topInfo(int tabId)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(tabId);
        sendCommonVector(XConstant.TOP_LIST_INFOR, cv);
    }
    /// <summary>
    /// support becomes a third long, 1 or 0; map 2, mission 5 with support gives [2, 5, 1].
    /// </summary>
    public void battleAttack(int idMap, int idMission, bool support)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(idMap);
        cv.aLong.Add(idMission);
        if (support)
        {
            cv.aLong.Add(1);
        }
        else
        {
            cv.aLong.Add(0);
        }
        sendCommonVector(XConstant.BATTLE_ATTACK, cv);
    }
    /// <summary>
    /// Layout [idMap, idMission, count], with count passed as given.
    /// </summary>
    public void battleAttackAutoResult(int idMap, int idMission, int count)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(idMap);
        cv.aLong.Add(idMission);
        cv.aLong.Add(count);        
        sendCommonVector(XConstant.BATTLE_ATK_AUTO_RESULT, cv);
    }
    public void battleAttackAutoStatus()
    {
        sendNoData(XConstant.BATTLE_ATK_AUTO_STATUS);
    }
    public void battleAttackAutoReceive(int type)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(type);
        sendCommonVector(XConstant.BATTLE_ATK_AUTO_RECEIVE, cv);
    }

    public void getHeroSupportInfo()
    {
        sendNoData(XConstant.SP_HERO_INFOR);
    }

    /// <summary>
    /// Layout: aLong holds [lastReqTime, iType] and aString holds [iContent]; sendClanMessenger
    /// builds the same vector under the same action.
    /// </summary>
    public void sendClanChat(long lastReqTime, int iType, string iContent)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(lastReqTime);
        cv.aLong.Add(iType);
        cv.aString.Add(iContent);
        sendCommonVector(XConstant.CLAN_CHAT, cv);
    }

	#region Cophu
	public void CophuPhanra(int id)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(id);
        sendCommonVector(XConstant.COPHU_PHANRA, cv);
	}
	/// <summary>
	/// Layout [id, useGold]; useGold is passed through as given.
	/// </summary>
	public void CophuNangcap(int id,int useGold)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(id);
        cv.aLong.Add(useGold);
        sendCommonVector(XConstant.COPHU_NANGCAP, cv);
	}
	public void CophuMake(int itemId)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(itemId);
        sendCommonVector(XConstant.COPHU_MAKE, cv);
	}
    public void getCophuList()
    {
        sendNoData(XConstant.COPHU_LIST);
    }
	#endregion

    /// <summary>
    /// Sells every listed item in one request, one long per id in array order.
    /// </summary>
    public void ItemSell(int[] listItem)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        for (int i = 0; i < listItem.Length; i++)
        {
            cv.aLong.Add(listItem[i]);
        }
        sendCommonVector(XConstant.ITEM_SELL, cv);
    }
    public void getGemList()
    {
        sendNoData(XConstant.GEM_LIST);
    }
    public void getKungfuList()
    {
        sendNoData(XConstant.KUNGFU_LIST);
    }
    public void getItemList()
    {
        sendNoData(XConstant.ITEM_LIST);
    }
    public void getPriceItemList()
    {
        sendNoData(XConstant.SELL_ITEM_PRICE);
    }
    public void ItemUpgrade(int idItem, int upLevel)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(idItem);
        cv.aLong.Add(upLevel);
        sendCommonVector(XConstant.ITEM_UPGRADE, cv);
    }
    public void HeroItemUpgradeQuick(int heroId)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(heroId);
        sendCommonVector(XConstant.HERO_ITEM_UPGRADE_QUICK, cv);
    }
    /// <summary>
    /// Only material ids greater than zero are sent, after the gem id; when none qualify nothing is
    /// sent at all. For gemId 7 and material [0, 4, 0, 9] the list is [7, 4, 9].
    /// </summary>
    public void GemUpgrade(int gemId, int[] material)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(gemId);
        bool isHaveMeterial = false;
        for (int i = 0; i < material.Length; i++)
        {
            if (material[i] > 0)
            {
                cv.aLong.Add(material[i]);
                isHaveMeterial = true;
            }
        }
        if (isHaveMeterial)
        {
            sendCommonVector(XConstant.GEM_UPFGRADE, cv);
        }
    }
    /// <summary>
    /// Same filtering as GemUpgrade: zero or negative entries are skipped, and without any material
    /// no request goes out.
    /// </summary>
    public void kungfuUpgrade(int kungfuId, int[] material)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(kungfuId);
        bool isHaveMeterial = false;
        for (int i = 0; i < material.Length; i++)
        {
            if (material[i] > 0)
            {
                cv.aLong.Add(material[i]);
                isHaveMeterial = true;
            }
        }
        if (isHaveMeterial)
        {
            sendCommonVector(XConstant.KUNGFU_UPGRADE, cv);
        }
    }
    /// <summary>
    /// Layout [id, number, type_active].
    /// </summary>
    public void feed_starcup(int id, int number, int type_active)
    {
        CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(id);
        cv.aLong.Add(number);
        cv.aLong.Add(type_active);
        sendCommonVector(XConstant.FEED_STARCUP, cv);
    }
    /// <summary>
    /// After id, each soul id is followed by its count; arrNumber must be at least as long as
    /// arrSoul or the indexing throws. For id 1, souls [5, 6] and counts [2, 3] the list is [1, 5,
    /// 2, 6, 3].
    /// </summary>
    public void feed_soul(int id, int[] arrSoul, int[] arrNumber)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(id);
        for (int i = 0; i < arrSoul.Length; i++)
        {
            cv.aLong.Add(arrSoul[i]);
            cv.aLong.Add(arrNumber[i]);
        }
        sendCommonVector(XConstant.FEED_SOUL, cv);
    }
    /// <summary>
    /// numItem defaults to 1, so the list is always [idItem, numItem].
    /// </summary>
    public void ItemMoHom(int idItem, int numItem = 1)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(idItem);
        cv.aLong.Add(numItem);
        sendCommonVector(XConstant.ITEM_MO_HOM, cv);
    }
    public void CallHero()
    {
        sendNoData(XConstant.ITEM_CALL_HERO);
    }
    public void UseRuou()
    {
        sendNoData(XConstant.ITEM_UONG_RUOU);
    }

    public void useItemCombo(int itemId)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(itemId);
        sendCommonVector(XConstant.ITEM_COMBO, cv);
    }
    public void UseShield()
    {
        sendNoData(XConstant.ITEM_SHIELD);
    }
    public void unlockBatquai()
    {
        sendNoData(XConstant.UNLOCK_BATQUAI);
    }
    public void getTuiDo()
    {
        sendNoData(XConstant.ITEM_TUIDO);
    }
    /// <summary>
    /// Layout [type, idHero, slotNumber].
    /// </summary>
    public void heroEquip(int type, int idHero, int slotNumber)
    {
        CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(type);
        cv.aLong.Add(idHero);
        cv.aLong.Add(slotNumber);
        sendCommonVector(XConstant.HERO_EQUIP, cv);
    }
    public void khamngoc(int id)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(id);
        sendCommonVector(XConstant.KHAM_NGOC, cv);
    }
    public void pvpFind()
    {
        sendNoData(XConstant.PVP_FIND);
    }
    public void getHeroSpInfor()
    {
        sendNoData(XConstant.SP_HERO_INFOR);
    }
    /// <summary>
    /// isSp is sent as 1 or 0 after type.
    /// </summary>
    public void pvpBattle(int type, bool isSp)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(type);
        if (isSp)
        {
            cv.aLong.Add(1);
        }
        else
        {
            cv.aLong.Add(0);
        }
        sendCommonVector(XConstant.PVP_BATTLE, cv);
    }
    public void change_name(String newScreenName)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aString.Add(newScreenName);
        sendCommonVector(XConstant.CHANGE_NAME, cv);
    }
    public void getListCandidate()
    {
        sendNoData(XConstant.CANDIDATE_LIST);
    }
	// bo phieu cho chu cong thanh
	public void voteForOurKing(int userId) {
		CommonVector cv = new melrano.CommonVector ();
		cv.aLong.Add (userId);
		sendCommonVector (XConstant.CANDIDATE_VOTE, cv);
	}



    /// <summary>
    /// truyencong and truyencongStatus build the same [sourceID, destinationID, isNew] vector and
    /// differ only in action id.
    /// </summary>
    public void truyencong(int sourceID, int destinationID, int isNew)
    {
        CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(sourceID);
        cv.aLong.Add(destinationID);
        cv.aLong.Add(isNew);
        sendCommonVector(XConstant.HERO_NEW_TRANSMIT_POWER, cv);
    }
    public void truyencongStatus(int sourceID, int destinationID, int isNew)
    {
        CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(sourceID);
        cv.aLong.Add(destinationID);
        cv.aLong.Add(isNew);
        sendCommonVector(XConstant.HERO_NEW_TRANSMIT_POWER_STATUS, cv);
    }

    /// <summary>
    /// The vector is always [idHero, idItem, slotIndex]; creatorType only chooses the action: 3
    /// sends ITEM_EQUIP, 12 COPHU_EQUIP, 8 KUNGFU_EQUIP and 2 GEM_EQUIP. Any other value builds the
    /// vector and sends nothing.
    /// </summary>
    public void sendEquipItem(int creatorType, int idHero, int idItem, int slotIndex)
    {
        CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(idHero);
        cv.aLong.Add(idItem);
        cv.aLong.Add(slotIndex);

        if (creatorType == 3)
        {
            sendCommonVector(XConstant.ITEM_EQUIP, cv);
        }
        else if (creatorType == 12)
        {
            sendCommonVector(XConstant.COPHU_EQUIP, cv);
        }
        else if (creatorType == 8)
        {
            sendCommonVector(XConstant.KUNGFU_EQUIP, cv);
        }
        else if (creatorType == 2)
        {
            sendCommonVector(XConstant.GEM_EQUIP, cv);
        }
    }

    /// <summary>
    /// equipType goes first and heroId second, the reverse of the parameter order.
    /// </summary>
    public void quickHeroEquip(int heroId, int equipType)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(equipType);
        cv.aLong.Add(heroId);
        sendCommonVector(XConstant.QUICK_EQUIP_HERO, cv);
    }

    public void getHuyetteStatus()
    {
        sendNoData(XConstant.HUYET_TE_STATUS);
    }

    /// <summary>
    /// The three history requests each send only lastRequestTime and differ in action id.
    /// </summary>
    public void getHistoryChatWorld(long lastRequestTime)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(lastRequestTime);
        sendCommonVector(XConstant.ACTION_CHAT_HISTORY, cv);
    }

    public void getHistoryChatSupport(long lastRequestTime)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(lastRequestTime);
        sendCommonVector(XConstant.HISTORY_CHAT_GM, cv);
    }

    public void getHistoryChatServer(long lastRequestTime)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(lastRequestTime);
        sendCommonVector(XConstant.HISTORY_CHAT_SERVER, cv);
    }

    /// <summary>
    /// The three chat senders share the layout aLong [lastRequestTime], aString [msg] and differ in
    /// action id.
    /// </summary>
    public void sendChatSupport(long lastRequestTime, String msg)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(lastRequestTime);
        cv.aString.Add(msg);
        sendCommonVector(XConstant.CHAT_GM, cv);
    }

    public void sendChatServer(long lastRequestTime, String msg)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(lastRequestTime);
        cv.aString.Add(msg);
        sendCommonVector(XConstant.CHAT_SERVER, cv);
    }

    public void sendChatWorld(long lastRequestTime, String msg)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(lastRequestTime);
        cv.aString.Add(msg);
        sendCommonVector(XConstant.ACTION_CHAT, cv);
    }

    /// <summary>
    /// Same action as sendChatWorld but with iType as a second long, giving [lastRequestTime,
    /// iType] plus the message.
    /// </summary>
    public void sendChatWorldFigh(long lastRequestTime,int iType, String msg)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(lastRequestTime);
        cv.aLong.Add(iType);
        cv.aString.Add(msg);
        sendCommonVector(XConstant.ACTION_CHAT, cv);
    }

    /// <summary>
    /// Builds a test battle from two hero lists and posts it under BATTLE_TEST.
    /// </summary>
    public void sendBattleTest(List<HeroBattleModel> lstHeroMe, List<HeroBattleModel> lstHeroEnemy)
    {
        // Overwrites the stored game-server address first, so this post and every later post go
        // there until loginInfo.ip is set again.
        UserModel.User.loginInfo.ip = "http://sv.game-server.example:6662";
        melrano.ListCommonVector lcv = new melrano.ListCommonVector();
        // 1st: Buff Effect
        melrano.CommonVector cv1st = new melrano.CommonVector();
        for (int i = 0; i < 5; i++)
        {
            cv1st.aLong.Add(5 + i);
            cv1st.aLong.Add(20);
        }

        // Each of the player's heroes becomes one vector: heroId, position, then every value of
        // mData.point in order.
        for (int i = 0; i < lstHeroMe.Count; i++)
        {
            CommonVector cvMe = new melrano.CommonVector();
            cvMe.aLong.Add(lstHeroMe[i].heroId);
            cvMe.aLong.Add(lstHeroMe[i].position);

            for (int j = 0; j < lstHeroMe[i].mData.point.Length; j++)
            {
                cvMe.aLong.Add(lstHeroMe[i].mData.point[j]);
            }
            lcv.aVector.Add(cvMe); 
        }
        // An empty vector separates the player's heroes from the enemy heroes that follow, so the
        // receiver can tell the two sides apart by position.
        lcv.aVector.Add(new melrano.CommonVector());
        //  hero enemy
        for (int i = 0; i < lstHeroEnemy.Count; i++)
        {
            CommonVector cvEnemy = new melrano.CommonVector();
            cvEnemy.aLong.Add(lstHeroEnemy[i].heroId);
            cvEnemy.aLong.Add(lstHeroEnemy[i].position);
            for (int j = 0; j < lstHeroEnemy[i].mData.point.Length; j++)
            {
                cvEnemy.aLong.Add(lstHeroEnemy[i].mData.point[j]);
            }
            lcv.aVector.Add(cvEnemy);
        }
        // The whole ListCommonVector is serialized as the single action's payload.
        Action act = genAction(XConstant.BATTLE_TEST, lcv);

        RequestData rq = new RequestData();
        rq.newAction.Add(act);
        post(rq);
    }

    #region chat
    public void getHistoryClanChat(long lastRequestTime)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(lastRequestTime);
        sendCommonVector(XConstant.CLAN_CHAT_LIST, cv);
    }

    public void sendClanMessenger(long iLRT,int iType, string iContent)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(iLRT);
        cv.aLong.Add(iType);
        cv.aString.Add(iContent);
        sendCommonVector(XConstant.CLAN_CHAT, cv);
    }
    #endregion
    #region Achievement
    public void getAchievement()
    {
        sendNoData(XConstant.MISSION_GET_STATUS);
    }
    #endregion
    #region UpgradeSkill
    public void heroUpgradeSkill(int idHero, int idSkill)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(idHero);
        cv.aLong.Add(idSkill);
        sendCommonVector(XConstant.HERO_UP_SKILL, cv);
    }
    #endregion
    #region Shop
    public void getShop()
    {
        sendNoData(XConstant.GET_SHOP);
    }
    public void getListKm()
    {
        sendNoData(XConstant.GET_LIST_KM);
    }
    public void ItemBuy(int shopId, int count)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(shopId);
        cv.aLong.Add(count);
        sendCommonVector(XConstant.ITEM_BUY, cv);
    }
    #endregion
    #region MiniGame
    public void getMGFoodStatus()
    {
        sendNoData(XConstant.MG_FOOD_STATUS);
    }
    public void getMGFoodReceive(int iType)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(iType);
        sendCommonVector(XConstant.MG_FOOD_RECEIVE, cv);
    }
    #endregion
    #region Quest Tutorial
    public void missionDailyStatus()
    {
        sendNoData(XConstant.MISSION_DAILY_STATUS);
    }
    #endregion
    #region Clan
    public void destroyClan()
    {
        sendNoData(XConstant.CLAN_DESTROY);
    }

    /// <summary>
    /// Sends an empty vector rather than using sendNoData, so the action's data is set to the
    /// encoding of an empty vector instead of being left unset; the other clan list and quit
    /// requests do the same.
    /// </summary>
    public void getSupportTime()
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        sendCommonVector(XConstant.CLAN_GET_SUPPORT_TIME, cv);
    }
    public void updateClanNotify(string iMsg)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aString.Add(iMsg);
        sendCommonVector(XConstant.CLAN_UPDATE_STATUS, cv);
    }

    /// <summary>
    /// Layout [iUserId, iHeroId, lastReqTime].
    /// </summary>
    public void sendTroop(int iUserId, int iHeroId, long lastReqTime)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(iUserId);
        cv.aLong.Add(iHeroId);
        cv.aLong.Add(lastReqTime);
        sendCommonVector(XConstant.CLAN_SEND_TROOP, cv);
    }

    public void kickMember(int memberId)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(memberId);
        sendCommonVector(XConstant.CLAN_KICK_MEMBER, cv);
    }

    public void getClanRequestList()
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        sendCommonVector(XConstant.CLAN_REQUEST_LIST, cv);
    }

    /// <summary>
    /// Layout [iId, answer, lastReqTime].
    /// </summary>
    public void responseRequest(int iId, int answer, long lastReqTime)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(iId);
        cv.aLong.Add(answer);
        cv.aLong.Add(lastReqTime);
        sendCommonVector(XConstant.CLAN_RESPONSE_REQUEST, cv);
    }

    public void quitClan()
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        sendCommonVector(XConstant.CLAN_QUIT, cv);
    }

    public void joinClan(int clanId)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(clanId);
        sendCommonVector(XConstant.CLAN_JOIN, cv);
    }

    public void createClan(string clanname)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aString.Add(clanname);
        sendCommonVector(XConstant.CLAN_CREATE_NEW, cv);
    }

    /// <summary>
    /// Layout [iTrophy, iNeedConfirm].
    /// </summary>
    public void sendJoinClanCondition(int iTrophy,int iNeedConfirm)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(iTrophy);
        cv.aLong.Add(iNeedConfirm);
        sendCommonVector(XConstant.CLAN_CONDITION_TO_JOIN, cv);
    }

    public void getClanInfo(int clanId)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(clanId);
        sendCommonVector(XConstant.CLAN_GET_CLANINFO, cv);
    }

    public void getClanMember(int clanId)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(clanId);
        // Only a debug log; the request is the single clan id.
        Debug.Log("Clan ID ========== " + clanId);
        sendCommonVector(XConstant.CLAN_GET_CLANMEMBER, cv);
    }

    public void getClanByName(string clanname)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aString.Add(clanname);
        sendCommonVector(XConstant.CLAN_FIND_CLAN, cv);
    }

    public void getClanList()
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        sendCommonVector(XConstant.CLAN_GET_TOPLIST, cv);
    }
    #endregion
    #region Activity clan
    public void clan_point_status()
    {
        sendNoData(XConstant.CLAN_POINT_STATUS);
    }

    /// <summary>
    /// Layout [type, number], with number already a long.
    /// </summary>
    public void clan_point_make(int type,long number)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(type);
        cv.aLong.Add(number);
        sendCommonVector(XConstant.CLAN_POINT_MAKE, cv);
    }

    /// <summary>
    /// 0 asks for the research list and 1 for the learned list; any other value sends nothing.
    /// </summary>
    public void clan_skills_list(int type)
    {
        if (type == 0)//cho nghien cuu
        {
            sendNoData(XConstant.CLAN_SKILLS_LIST_RESEARCH);
        }
        else if (type == 1)//cho da thanh 
        {
            sendNoData(XConstant.CLAN_SKILLS_LIST_LEARN);
        }
    }

    public void clan_skills_research(int id)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(id);
        sendCommonVector(XConstant.CLAN_SKILLS_RESEARCH, cv);
    }

    public void clan_skills_learn(int id)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(id);
        sendCommonVector(XConstant.CLAN_SKILLS_LEARN, cv);
    }

    public void clan_shop()
    {
        sendNoData(XConstant.CLAN_SHOP);
    }

    public void clan_shop_buy(int id)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(id);
        sendCommonVector(XConstant.CLAN_SHOP_BUY, cv);
    }

    public void clan_get_benefit()
    {
        sendNoData(XConstant.CLAN_GET_BENEFIT);
    }
    #endregion
    #region New Daichien
    public void getDaichienClanRank()
    {
        sendNoData(XConstant.DAICHIEN_CLAN_RANK);
    }
    public void getDaichienStatus()
    {
        sendNoData(XConstant.DAICHIEN_STATUS);
    }
    /// <summary>
    /// Layout [clanId, clanId2].
    /// </summary>
    public void getDaichienClanMem(int clanId, int clanId2)
    {
        CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(clanId);
        cv.aLong.Add(clanId2);
        sendCommonVector(XConstant.DAICHIEN_CLAN_MEMBER_NEW, cv);
    }
    /// <summary>
    /// aLong holds [clanId, userId, levelAtkUpgrade] and aString holds [userName].
    /// </summary>
    public void daichienUpgradeHero(int clanId, int userId, int levelAtkUpgrade, string userName)
    {
        CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(clanId);
        cv.aLong.Add(userId);
        cv.aLong.Add(levelAtkUpgrade);
        cv.aString.Add(userName);
        sendCommonVector(XConstant.DAICHIEN_UPGRADE_HERO, cv);
    }
    public void getDaichienClanActivity()
    {
        sendNoData(XConstant.DAICHIEN_CLAN_ACTIVITY);
    }
    /// <summary>
    /// aLong holds [clanId, userId] and aString holds [userName, screenName].
    /// </summary>
    public void daichienAttack(int clanId, int userId, string userName, string screenName)
    {
        CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(clanId);
        cv.aLong.Add(userId);
        cv.aString.Add(userName);
        cv.aString.Add(screenName);
        sendCommonVector(XConstant.DAICHIEN_ATTACK, cv);
    }
    public void daichienGetClanMemberToConfirm()
    {
        sendNoData(XConstant.DAICHIEN_CLAN_NEED_CONFIRM_MEMBER);
    }
    /// <summary>
    /// All ids are added in list order; an empty list sends an empty vector.
    /// </summary>
    public void daichienConfirmMember(List<long> lstUserId)
    {
        CommonVector cv = new melrano.CommonVector();
        cv.aLong.AddRange(lstUserId);
        sendCommonVector(XConstant.DAICHIEN_CLAN_CONFIRM_MEMBER, cv);
    }
    public void daichienLogAttack(long battleId)
    {
        CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(battleId);
        sendCommonVector(XConstant.DAICHIEN_LOG_ATTACK, cv);
    }
    public void daichienChooseHero(melrano.CommonVector cv)    
    {
        sendCommonVector(XConstant.DAICHIEN_CHOOSE_HERO, cv);
    }
    public void returnDaichienHeroSort(melrano.CommonVector cv)
    {
        sendCommonVector(XConstant.DAICHIEN_HERO_SORT, cv);
    }
    /// <summary>
    /// Mixed vector: userName in aString, serverId in aLong.
    /// </summary>
    public void getDaichienTeam(string userName, int serverId)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aString.Add(userName);
        cv.aLong.Add(serverId);
        sendCommonVector(XConstant.DAICHIEN_GET_TEAM, cv);
    }
    public void getDaichienSupportLog(string userName)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aString.Add(userName);
        sendCommonVector(XConstant.DAICHIEN_SUPPORT_LOG, cv);
    }
    /// <summary>
    /// Two overloads share DAICHIEN_WAR_LOG: this one sends a vector built by the caller, while the
    /// int overload sends a vector holding only the clan id.
    /// </summary>
    public void getDaichienWarLog(melrano.CommonVector cv)
    {
        sendCommonVector(XConstant.DAICHIEN_WAR_LOG, cv);
    }
    #endregion
    #region CLAN SKILL
    public void GetFeeResetClanSkill(int classType)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(classType);
        sendCommonVector(XConstant.CLAN_SKILL_FEE_RESET, cv);
    }
    public void ResetClanSkill(int classType)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(classType);
        sendCommonVector(XConstant.CLAN_SKILL_RESET, cv);
    }
    #endregion
    #region Mission Tutorial
    public void missionDailyNext()
    {
        sendNoData(XConstant.MISSION_DAILY_NEXT);
    }
    public void missionDailyGet()
    {
        sendNoData(XConstant.MISSION_DAILY_GET);
    }
    public void missionDailyReward()
    {
        sendNoData(XConstant.MISSION_DAILY_REWARD);
    }
    #endregion

    public void missionRecieve(int id)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(id);
        sendCommonVector(XConstant.MISSION_RECIEVE, cv);
    }

    public void getDiemdanhReward() {
        sendNoData(XConstant.DIEMDANH_REWARD);
    }

    public void getDiemdanhStatus() {
        sendNoData(XConstant.DIEMDANH_STATUS);
    }
    /// <summary>
    /// After type come all hero ids, then -1 as a separator, then soul id and count pairs;
    /// lstNumSoul must be at least as long as lstIdSoul.
    /// </summary>
    public void huyette(int type, List<int> lstIdHero, List<int> lstIdSoul, List<int> lstNumSoul)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(type);
        for (int i = 0; i < lstIdHero.Count; i++)
        {
            cv.aLong.Add(lstIdHero[i]);
        }
        // The separator is always written, so with no heroes it follows type directly. For type 1,
        // heroes [10, 11] and soul 5 with count 3 the list is [1, 10, 11, -1, 5, 3].
        cv.aLong.Add(-1);
        for (int i = 0; i < lstIdSoul.Count; i++)
        {
            cv.aLong.Add(lstIdSoul[i]);
            cv.aLong.Add(lstNumSoul[i]);
        }
        sendCommonVector(XConstant.HUYET_TE, cv);
    }
    public void getMGRollStatus()
    {
        sendNoData(XConstant.MG_ROLL_STATUS);
    }

    public void getMGRollReceive(int type)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(type);
        sendCommonVector(XConstant.MG_ROLL_RECEIVE, cv);
    }
    public void getDaichienWarLog(int clanId)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(clanId);
        sendCommonVector(XConstant.DAICHIEN_WAR_LOG, cv);
    }

    public void getKungfuSoulList()
    {
        sendNoData(XConstant.KUNGFU_LIST_SOUL);
    }

    public void getSkinSoulList()
    {
        sendNoData(XConstant.LIST_SKIN_FRAGMENT);
    }

    public void kungfuMergeSoul(int resKey)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(resKey);
        sendCommonVector(XConstant.KUNGFU_SOUL_MERGE, cv);
    }

    public void kungfuListSeize(int resKey)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(resKey);
        sendCommonVector(XConstant.KUNGFU_LIST_SEIZE, cv);
    }

    /// <summary>
    /// support defaults to false, so the default list is [index, 0].
    /// </summary>
    public void kungfuBattleSeize(int index, bool support = false)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(index);
        if (support)
        {
            cv.aLong.Add(1);
        }
        else
        {
            cv.aLong.Add(0);
        }
        sendCommonVector(XConstant.KUNGFU_BATTLE_SEIZE, cv);
    }

    /// <summary>
    /// Without an argument this asks for the player's own activity log; the int overload sends a
    /// user id under the admin action.
    /// </summary>
    public void getLogAtk()
    {
        sendNoData(XConstant.ACTION_LOG_ACTIVITY);
    }
    public void getLogLienDau()
    {
        sendNoData(XConstant.LIENDAU_HISTORY_PLAYER);
    }

    public void getLogAtk(int userId)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(userId);
        sendCommonVector(XConstant.ACTION_LOG_ACTIVITY_ADMIN, cv);
    }
    /// <summary>
    /// Layout [battleID, userId].
    /// </summary>
    public void getLogAtkReplay(int battleID, int userId)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(battleID);
        cv.aLong.Add(userId);
        sendCommonVector(XConstant.ACTION_LOG_ACTIVITY_ADMIN_REPLAY, cv);
    }

    public void getActivity()
    {
        sendNoData(XConstant.ACTION_GET_INBOX);
    }
    public void getPlayerInfo(int playerId)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(playerId);
        sendCommonVector(XConstant.GET_PLAYER_INFO, cv);
    }

    public void pvpRevenge(int id)
    {
        CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(id);
        sendCommonVector(XConstant.PVP_REVENGE, cv);
    }

    public void pvpLDReplay(int id)
    {
        CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(id);
        sendCommonVector(XConstant.REPLAY_LIENDAU, cv);
    }
    public void buyLienDau(int index)
    {
        CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(index);
        sendCommonVector(XConstant.BUY_LIENDAU, cv);
    }
    public void pvpReplay(int id)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(id);
        sendCommonVector(XConstant.PVP_REPLAY, cv);
    }
    public void pvpLog()
    {
        sendNoData(XConstant.PVP_LOG);
    }

    public void wanted_create(int activityId)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(activityId);
        sendCommonVector(XConstant.WANTED_CREATE, cv);
    }
    public void logUserInfor(int msgId)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(msgId);
        sendCommonVector(XConstant.LOG_USER_INFOR, cv);
    }
    public void kingItemReceive(int type)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(type);
        sendCommonVector(XConstant.KING_ITEM_RECEIVE, cv);
    }
    public void kingItemReceiveX10()
    {
        sendNoData(XConstant.GAME_LUCKY_WEAPON_X10);
    }
    public void kingItemStatus()
    {
        sendNoData(XConstant.KING_ITEM_STATUS);
    }

    public void wanted_atk(int userId)
    {
        CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(userId);
        sendCommonVector(XConstant.WANTED_ATK, cv);
    }

    public void wanted_list()
    {
        sendNoData(XConstant.WANTED_LIST);
    }

    public void slotMachineStatus()
    {
        sendNoData(XConstant.SLOT_MACHINE_STATUS);
    }
    public void slotMachineQuay(int gold)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(gold);
        sendCommonVector(XConstant.SLOT_MACHINE_QUAY, cv);
    }

    public void slotMachineTop()
    {
        sendNoData(XConstant.SLOT_MACHINE_TOP);
    }


    public void getSpititMapInfo()
    {
        sendNoData(XConstant.SPIRIT_MAP_INFO);
    }
    /// <summary>
    /// Souls and counts are interleaved as pairs, like feed_soul but with no leading id; arrNumber
    /// must be at least as long as arrSoul.
    /// </summary>
    public void contribute(int[] arrSoul, int[] arrNumber)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        for (int i = 0; i < arrSoul.Length; i++)
        {
            cv.aLong.Add(arrSoul[i]);
            cv.aLong.Add(arrNumber[i]);
        }
        sendCommonVector(XConstant.SPIRIT_CONTRIBUTE, cv);
    }
    public void selectSpiritMap(int map_id)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(map_id);
        sendCommonVector(XConstant.SPIRIT_SELECT_MAP, cv);
    }
    public void getSpiritMissionStatus(int mission_id)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(mission_id);
        sendCommonVector(XConstant.SPIRIT_MISSION_STATUS, cv);
    }
    public void spiritMissionAtk(int submap_id)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(submap_id);
        sendCommonVector(XConstant.SPIRIT_MISSION_ATK, cv);
    }
    public void getSpiritContributeInfo()
    {
        sendNoData(XConstant.SPIRIT_CONTRIBUTE_INFO);
    }

    //Quà tặng từ admin
    public void gifBox()
    {
        sendNoData(XConstant.ACTION_GIF_BOX);
    }

    public void checkGiftBox()
    {
        sendNoData(XConstant.CHECK_GIFT_BOX);
    }
    #region minigame
    public void GetSaleStatusMiniGame()
    {
        sendNoData(XConstant.KINGDOM_SALE_STATUS);
    }
    public void onSaleItem(int iItemId)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(iItemId);
        sendCommonVector(XConstant.KINGDOM_SALE_ITEM, cv);
    }
    public void onGetGemStatus()
    {
        sendNoData(XConstant.KINGDOM_GEM_STATUS);
    }

    public void onGetGemReward()
    {
        sendNoData(XConstant.KINGDOM_GEM_REWARD);
    }

    public void getKingDomSoulStatus()
    {
        sendNoData(XConstant.KINGDOM_SOUL_STATUS);
    }

    public void quaySoul(int type)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(type);
        sendCommonVector(XConstant.KINGDOM_SOUL_RECEIVE, cv);
    }
    #region Thuong nhan xu ly
    public void thuongNhanStatus()
    {
        sendNoData(XConstant.THUONG_NHAN_STATUS);
    }
    public void thuongNhanBuy(int id)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(id);
        sendCommonVector(XConstant.THUONG_NHAN_BUY, cv);
    }
    #endregion
    #endregion
    public void getEventList()
    {
        sendNoData(XConstant.EVENT_LIST);
    }

    public void sendGiftCode(string giftCode)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aString.Add(giftCode);
        sendCommonVector(XConstant.SEND_GIFTCODE, cv);
    }

    public void refeshDefendList()
    {
        sendNoData(XConstant.KINGDOM_REFESH_DEF_LIST);
    }
    public void getDefendList()
    {
        sendNoData(XConstant.KINGDOM_PROTECT_LIST);
    }
    public void getConfigThuThanh()
    {
        sendNoData(XConstant.KINGDOM_THU_THANH_CONFIG);
    }
	/// <summary>
	/// Lấy log những thành đã cướp
	/// </summary>
	/// <param name="iId">id vùng chiếm</param>
	/// <param name="iTargerUser">Tên</param>
    public void sendConquestRequest(int iId, string iTargerUser)
    {
        // iId goes in aLong and the target name in aString.
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(iId);
        cv.aString.Add(iTargerUser);
        sendCommonVector(XConstant.KINGDOM_BATTLE_LOG, cv);
    }
    /// <summary>
    /// Gửi yêu cầu bảo hộ
    /// </summary>
    /// <param name="iIndex"></param>
    public void sendProtectRequest(int iIndex)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(iIndex);
        sendCommonVector(XConstant.KINGDOM_REQUEST_PROTECT, cv);
    }
    public void getReward()
    {
        sendNoData(XConstant.KINGDOM_GET_REWARD);
    }
    /// <summary>
    /// Hủy bảo hộ
    /// </summary>
    /// <param name="type"> 0. Phường đoàn , 1.Phường chủ</param>
    public void cancelProtect(int type)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(type);
        sendCommonVector(XConstant.KINGDOM_CANCEL_PROTECT, cv);
    }
    #region FiREWALL
    public void bossStatus()
    {
        sendNoData(XConstant.BOSS_STATUS);
    }
    public void bossAtk()
    {
        sendNoData(XConstant.BOSS_ATK);
    }
    public void bossRank()
    {
        sendNoData(XConstant.BOSS_RANK);
    }
    public void bossReward()
    {
        sendNoData(XConstant.BOSS_REWARD);
    }
    #endregion

    #region Công thành chiến
    public void congthanh_config()
    {
        sendNoData(XConstant.CONGTHANH_CONFIG);
    }

    public void congthanh_atk(int citadelId, int gateId)
    {
        CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(citadelId);
        cv.aLong.Add(gateId);
        sendCommonVector(XConstant.CONGTHANH_ATK, cv);
    }

    public void congthanh_change(int citadelId, int gateId, int newGateId)
    {
        CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(citadelId);
        cv.aLong.Add(gateId);
        cv.aLong.Add(newGateId);
        sendCommonVector(XConstant.CONGTHANH_CHANGE, cv);
    }

    public void congthanh_topdam(int citadelId)
    {
        CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(citadelId);
        sendCommonVector(XConstant.CONGTHANH_TOPDAM, cv);
    }

    public void congthanh_getteam(int citadelId, int gateId)
    {
        CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(citadelId);
        cv.aLong.Add(gateId);
        sendCommonVector(XConstant.CONGTHANH_GETTEAM, cv);
    }
    #endregion

    #region Lôi Đài
    public void loiDaiBattle(int rank, bool support)
    {
        CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(rank);
        if (support)
        {
            cv.aLong.Add(1);
        }
        else
        {
            cv.aLong.Add(0);
        }
        sendCommonVector(XConstant.LOIDAI_BATTLE, cv);
    }
    public void loiDaiReward()
    {
        sendNoData(XConstant.LOIDAI_REWARD);
    }

    public void loiDaiJoin()
    {
        sendNoData(XConstant.LOIDAI_JOIN);
    }

    public void loiDaiList()
    {
        sendNoData(XConstant.LOIDAI_LIST);
    }

    public void loiDaiListLast()
    {
        sendNoData(XConstant.LOIDAI_LIST_LAST);
    }

    public void loiDaiStatus()
    {
        sendNoData(XConstant.LOIDAI_STATUS);
    }
    #endregion
    #region Quoc Chien
    public void quocChienHs()
    {
        sendNoData(XConstant.QUOCCHIEN_HOISINH);
    }

    public void quocChienBattle(int userId)
    {
        melrano.CommonVector cv = new CommonVector();
        cv.aLong.Add(userId);
        sendCommonVector(XConstant.QUOCCHIEN_BATTLE, cv);
    }

    public void quocChienFind(int kingdom)
    {
        melrano.CommonVector cv = new CommonVector();
        cv.aLong.Add(kingdom);
        sendCommonVector(XConstant.QUOCCHIEN_FIND, cv);
    }

    public void quocChienKDStatusLast()
    {
        sendNoData(XConstant.QUOCCHIEN_KINGDOM_STATUS_LAST);
    }

    public void quocChienKDStatus()
    {
        sendNoData(XConstant.QUOCCHIEN_KINGDOM_STATUS);
    }

    public void quocChienJoin()
    {
        sendNoData(XConstant.QUOCCHIEN_JOIN);
    }

    public void quocChienReward()
    {
        sendNoData(XConstant.QUOCCHIEN_REWARD);
    }

    public void quocChienStatus()
    { 
        sendNoData(XConstant.QUOCCHIEN_STATUS);
    }
    #endregion

    #region Pay
    public void PayStatus()
    {
        List<Action> lstAction = new List<melrano.Action>();
        lstAction.Add(getInstance().genAction(XConstant.THUAN_STATUS, null));
        lstAction.Add(getInstance().genAction(XConstant.KING_ITEM_STATUS, null));
    }

    public void monthCardStatus()
    {
        sendNoData(XConstant.MONTHLY_CARD_STATUS);
    }

    public void receiveCardMonth(int cardId)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(cardId);
        sendCommonVector(XConstant.MONTHLY_CARD_RECEIVE, cv);
    }

    /// <summary>
    /// Sends the OS field and the purchase key as two strings; this is the only request that reads
    /// OS.
    /// </summary>
    public void buyIAP(String key)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aString.Add(OS);
        cv.aString.Add(key);
        sendCommonVector(XConstant.BUY_IAP, cv);
    }
    #endregion
    #region Thuần dưỡng
    public void getThuAnStatus()
    {
        sendNoData(XConstant.THUAN_STATUS);
    }

    public void ThuAn()
    {
        sendNoData(XConstant.THUAN);
    }
    #endregion
    #region Exp Hero
    /// <summary>
    /// UseExpX1 and UseExpX10 send the same [heroId, potionId] layout and differ only in action id.
    /// </summary>
    public void UseExpX1(int heroId, int potionId)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(heroId);
        cv.aLong.Add(potionId);
        sendCommonVector(XConstant.USE_EXP_POTION_1, cv);
    }

    public void UseExpX10(int heroId, int potionId)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(heroId);
        cv.aLong.Add(potionId);
        sendCommonVector(XConstant.USE_EXP_POTION_10, cv);
    }
    #endregion
    #region Slot stone
    /// <summary>
    /// Layout [heroId, slot_pos_index].
    /// </summary>
    public void getSLotStone(int heroId, int slot_pos_index)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(heroId);
        cv.aLong.Add(slot_pos_index);
        sendCommonVector(XConstant.EQUIP_STONE_TO_SLOT, cv);
    }

    public void getStoneHeroStatus(int heroId)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(heroId);
        sendCommonVector(XConstant.STONE_SLOT_STATUS, cv);
    }

    /// <summary>
    /// Layout [stoneId, stoneLevel]; the two find-by-map requests below use the same layout under
    /// other actions.
    /// </summary>
    public void getCountStone(int stoneId, int stoneLevel)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(stoneId);
        cv.aLong.Add(stoneLevel);
        sendCommonVector(XConstant.COUNT_USER_STONE, cv);
    }

    public void upGradeLevelStone(int heroId)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(heroId);
        sendCommonVector(XConstant.HERO_UPGRADE_BY_STONE, cv);
    }

    //Lay du lieu chua nut gui da
    public void GetStoneInventory()
    {
        sendNoData(XConstant.STONE_INVENTORY);
    }
    #endregion
    #region Event
    public void ReceiveEvent(int eventId)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(eventId);
        sendCommonVector(XConstant.RECIEVE_EVENT, cv);
    }

    /// <summary>
    /// subId is appended only when it is not -1, so the default sends [eventId] and
    /// ReceiveEventNew(4, 2) sends [4, 2]. A real sub id of -1 cannot be sent.
    /// </summary>
    public void ReceiveEventNew(int eventId, int subId = -1)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(eventId);
        if (subId != -1)
        {
            cv.aLong.Add(subId);
        }
        sendCommonVector(XConstant.RECIEVE_EVENT_NEW, cv);
    }

    /// <summary>
    /// GetEventStatus and GetEventStatusNew send the same action id.
    /// </summary>
    public void GetEventStatus()
    {
        sendNoData(XConstant.EVENT_STATUS_NEW);
    }

    public void GetEventStatusNew()
    {
        sendNoData(XConstant.EVENT_STATUS_NEW);
    }

    public void GetEventStatusDetail(int eventId)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(eventId);
        sendCommonVector(XConstant.EVENT_STATUS_DETAIL, cv);
    }

    /// <summary>
    /// Same -1 sentinel as ReceiveEventNew: reward is appended only when it is not -1.
    /// </summary>
    public void GetEventStatusDetailNew(int eventId,int reward = -1)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(eventId);
        if (reward != -1)
        {
            cv.aLong.Add(reward);
        }
        sendCommonVector(XConstant.EVENT_STATUS_DETAIL_NEW, cv);
    }
    #endregion
    #region Thang cap da tam muc
    /// <summary>
    /// Status and upgrade both send [stoneId, levelStone, slotIndex] and differ only in action id.
    /// </summary>
    public void getStoneFusionStatus(int stoneId, int levelStone ,int slotIndex)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(stoneId);
        cv.aLong.Add(levelStone);
        cv.aLong.Add(slotIndex);
        sendCommonVector(XConstant.STONE_SOUL_FUSION_STATUS, cv);
    }

    public void upgradeSoulStoneFusion(int stoneId, int levelStone, int slotIndex)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(stoneId);
        cv.aLong.Add(levelStone);
        cv.aLong.Add(slotIndex);
        sendCommonVector(XConstant.STONE_SOUL_FUSION, cv);
    }
    #endregion
    #region Thang cap da luyen hoa
    /// <summary>
    /// Status and upgrade both send [slotIndex, materialId], slot first.
    /// </summary>
    public void getStatusOreFusion(int slotIndex, int materialId)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(slotIndex);
        cv.aLong.Add(materialId);
        sendCommonVector(XConstant.ORE_FUSION_STATUS, cv);
    }

    public void upgradeOreFusion(int slotIndex, int materialId)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(slotIndex);
        cv.aLong.Add(materialId);
        sendCommonVector(XConstant.ORE_FUSION, cv);
    }
    #endregion

    #region FindMaterial
    public void findStoneByMap(int stoneId, int stoneLevel)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(stoneId);
        cv.aLong.Add(stoneLevel);
        sendCommonVector(XConstant.FIND_STONE_BY_MAP, cv);
    }

    public void findSoulStoneByMap(int stoneId, int stoneLevel)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(stoneId);
        cv.aLong.Add(stoneLevel);
        sendCommonVector(XConstant.FIND_STONE_SOUL_BY_MAP, cv);
    }

    public void findMaterialByMap(int materialId)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(materialId);
        sendCommonVector(XConstant.FIND_MATERIAL_BY_MAP, cv);
    }
    #endregion
    #region Thu
    public void getMailList()
    {
        sendNoData(XConstant.MAIL_LIST);
    }
    #endregion

    #region Quest

    // lay danh sach nhiem vu
    public void getQuestList()
    {
        sendNoData(XConstant.QUEST_LIST);
    }

    public void getListTab7Days()
    {
        sendNoData(XConstant.QUEST_LIST_STATUS_7DAYS);
    }
    public void getStatusToDay(int tabId)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(tabId);
        sendCommonVector(XConstant.QUEST_STATUS_7DAYS, cv);
    }
    /// <summary>
    /// The tab id is sent before the mission id, the reverse of the parameter order.
    /// </summary>
    public void ReceiveAwardQuest7Days(int idMiss, int idTab)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(idTab);
        cv.aLong.Add(idMiss);
        sendCommonVector(XConstant.RECEIVE_QUEST_AWARD_7DAYS, cv);
    }
    // xac nhan da nhan thu
    public void ReadMail(int id)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(id);
        sendCommonVector(XConstant.READ_MAIL, cv);
    }

    public void ReceiveAwardQuest(int id)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(id);
        sendCommonVector(XConstant.RECEIVE_QUEST_AWARD, cv);
    }
    // thay doi nhiem vu
    public void ChangeQuest(int id)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(id);
        sendCommonVector(XConstant.CHANGE_QUEST, cv);
    }

    public void ReceiveAwardMail(int id)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(id);
        sendCommonVector(XConstant.RECEIVE_MAIL_AWARD, cv);
    }
    #endregion

    #region Use Item Choose
    public void ListChooseItem(int idItem)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(idItem);
        sendCommonVector(XConstant.LIST_CHOSE_ITEM, cv);
    }

    /// <summary>
    /// createType and idItemChoose are each appended only when not -1, independently, so giving
    /// only idItemChoose puts it third, where createType would otherwise go. Item 9 opened twice
    /// with choice 15 and no type gives [9, 2, 15].
    /// </summary>
    public void UseItemChoose(int idItem, int number_open, int createType = -1, int idItemChoose = -1)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(idItem);
        cv.aLong.Add(number_open);
        if (createType != -1)
        {
            cv.aLong.Add(createType);
        }
        if (idItemChoose != -1)
        {
            cv.aLong.Add(idItemChoose);
        }
        sendCommonVector(XConstant.USE_ITEM_INVENTORY, cv);
    }



    #endregion

    #region Bat quai

    /// <summary>
    /// Each entry adds its value first, then its key; keys and values must both be boxed ints or
    /// the casts throw. Hashtable enumeration order is unspecified, so the pairs arrive in no fixed
    /// order.
    /// </summary>
    public void batquai(Hashtable hash)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        foreach (int key in hash.Keys)
        {
            int id = (int)hash[key];
            cv.aLong.Add(id);
            cv.aLong.Add(key);
        }
        sendCommonVector(XConstant.BATQUAI, cv);
    }
    #endregion
    #region Kho luyen hero

    public void khoLuyenGetMapData()
    {
        sendNoData(XConstant.KHOLUYEN_GET_MAP_DATA);
    }

    public void khoLuyenGetListHeroes()
    {
        sendNoData(XConstant.KHOLUYEN_GET_LIST_HEROES);
    }

    /// <summary>
    /// The first long is indexKhoLuyen, followed by the formation values converted to longs by
    /// Util.ConvertListIntToLong, in list order.
    /// </summary>
    public void khoLuyenPvpFight(int indexKhoLuyen, List<int> heroFormationData)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(indexKhoLuyen);
        cv.aLong.AddRange(Util.ConvertListIntToLong(heroFormationData));
        sendCommonVector(XConstant.KHOLUYEN_PVP_FIGHT, cv);
    }

    public void khoLuyenGetReward(int chestIdx)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(chestIdx);
        sendCommonVector(XConstant.KHOLUYEN_GET_REWARD, cv);
    }

    public void GetStatusKhoLuyen()
    {
        sendNoData(XConstant.KHOLUYEN_GAME_COUNTDOWN);
    }

    #endregion
    #region Lien Dau hero

    /// <summary>
    /// Lay danh sách đội hình của lien dau
    /// </summary>
    /// <param name="typeTeam">typeTeam = 0 : danh sach ten;
    ///                         typeTeam = 1: danh sach teamformation trong vong 2 tuan</param>
    public void lienDauGetListTeam(int typeTeam)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(typeTeam);
        sendCommonVector(XConstant.LIENDAU_GET_LIST_TEAM, cv);
    }

    /// <summary>
    /// Layout [typeTeam, teamIdx] followed by heroId and slotIdx for each slot in mLstHeroSlot
    /// order; Util.PrintList logs the list before sending.
    /// </summary>
    public void liendauSaveFormationTeam(int typeTeam, int teamIdx, TeamFormation teamFormation)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(typeTeam);
        cv.aLong.Add(teamIdx);
        foreach (HeroSlotInfo hsi in teamFormation.mLstHeroSlot)
        {
            cv.aLong.Add(hsi.mHeroId);
            cv.aLong.Add(hsi.mSlotIdx);
        }
        Util.PrintList(cv.aLong);
        sendCommonVector(XConstant.LIENDAU_SAVE_TEAM_FORMATION, cv);
    }

    public void lienDauGetListOpponent() 
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        sendCommonVector(XConstant.LIENDAU_GET_LIST_OPPONENT, cv);
    }

    public void lienDauChangeOpponent() 
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        sendCommonVector(XConstant.CHANGE_OPP_LIENDAU, cv);
    }

    public void lienDauPvPFight(string usernameOpponent)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aString.Add(usernameOpponent);
        sendCommonVector(XConstant.LIENDAU_PVP_FIGHT, cv);
    }

    public void lienDauRequestMainInfo()
    {
        sendNoData(XConstant.LIENDAU_MAIN_INFO);
    }

    public void lienDauRequestHelpInfo()
    {
        sendNoData(XConstant.LIENDAU_HELP_INFO);
    }

    public void lienDauRequestTopPlayer()
    {
        sendNoData(XConstant.LIENDAU_TOP_PLAYER);
    }
    #endregion
    #region Giam Dinh
    public void giamDinhCreateScroll(int typeScroll)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(typeScroll);
        sendCommonVector(XConstant.GIAMDINH_CREATE_SCROLL, cv);
    }
    public void giamDinhGetListScrollItem()
    {
        sendNoData(XConstant.GIAMDINH_LIST_SCROLL_ITEM);
    }
    /// <summary>
    /// Shares the identify action with giamDinhUpgradeItem: where that method sends levelGiamDinh
    /// first, this one sends the fixed value 6, followed by item, slot and hero.
    /// </summary>
    public void giamDinhResetItem(int itemId, int slotIdx, int heroId)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(6);
        cv.aLong.Add(itemId);
        cv.aLong.Add(slotIdx);
        cv.aLong.Add(heroId);
        sendCommonVector(XConstant.GIAMDINH_IDENTIFY_ITEM, cv);
    }
    /// <summary>
    /// Layout [levelGiamDinh, itemId, slotIdx, heroId].
    /// </summary>
    public void giamDinhUpgradeItem(int itemId, int slotIdx,int levelGiamDinh, int heroId)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(levelGiamDinh);
        cv.aLong.Add(itemId);
        cv.aLong.Add(slotIdx);
        cv.aLong.Add(heroId);
        sendCommonVector(XConstant.GIAMDINH_IDENTIFY_ITEM, cv);
    }
    #endregion

    #region Clan position

    /// <summary>
    /// Layout [userId, position], with userId already a long.
    /// </summary>
    public void SetPositionClan(long userId, int position)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(userId);
        cv.aLong.Add(position);
        sendCommonVector(XConstant.CLAN_SET_POSITION, cv);
    }
    #endregion

    #region ClanEvent
    public void clanEventJoin()
    {
        sendNoData(XConstant.CLAN_EVENT_JOIN);
    }

    public void clanEventListMember(int clanID)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(clanID);
        sendCommonVector(XConstant.CLAN_EVENT_LIST_MEMBER, cv);
    }

    public void clanEventBattleInfor(int clanID)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(clanID);
        sendCommonVector(XConstant.CLAN_SAVED_FORMATION, cv);
    }

    /// <summary>
    /// Sends a JSON string built by the caller under the same action clanEventSortBattle uses.
    /// </summary>
    public void clanSaveLeaderFormationSelected(string jsonData)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aString.Add(jsonData);
        sendCommonVector(XConstant.CLAN_EVENT_SORT_BATTLE, cv);
    }

    /// <summary>
    /// Builds a JSON summary of the five teams in ClanWarEditorModel and sends it as the only
    /// string of one vector under CLAN_EVENT_SORT_BATTLE. The result reads
    /// {"name":clan,"teams":[...]}; lstTeam must hold at least five teams, because indexes 0 to 4
    /// are read.
    /// </summary>
    public void clanEventSortBattle()
    {
        melrano.ListCommonVector lcv = new ListCommonVector();
        //thông tin chiến tranh
        melrano.CommonVector cv = new CommonVector();
        cv.aString.Add(ClanWarEditorModel.Instance.clanName);
        lcv.aVector.Add(cv);

        // The clan name is inserted between quotes as it stands, so the text is only valid JSON
        // when the name has no quote or backslash.
        string jsonData = "{\"name\":\"" + ClanWarEditorModel.Instance.clanName + "\",\"teams\":[";
        string teams = string.Empty;
        int totalAttack = 0;
        for (int j = 0; j < 5; j++)
        {
            List<ClanHeroBattle> lstHero = ClanWarEditorModel.Instance.lstTeam[j].lstHero;
            // duyệt từng team
            teams += "{\"team\":[";
            string owners = ",\"owner\":[";
            melrano.CommonVector besttCV = new CommonVector();
            for (int i = 0; i < lstHero.Count; i++)
            {
                totalAttack++;
                // Nine numbers per hero, in order: id, slot, atk, def, hp, accurate, flee, crit,
                // block; a team of two heroes puts eighteen numbers in its "team" array.
                teams += lstHero[i].mHero.id + "," + lstHero[i].mHero.slotNumber + "," + lstHero[i].mHero.atk + "," + lstHero[i].mHero.def
                    + "," + lstHero[i].mHero.hp + "," + lstHero[i].mHero.accurate + "," + lstHero[i].mHero.flee + "," + lstHero[i].mHero.crit + "," + lstHero[i].mHero.block;
                // Owner names line up with the heroes, one name per hero in the same order.
                owners += "\"" + lstHero[i].name + "\"";
                besttCV.aLong.Add(lstHero[i].mHero.id);
                besttCV.aLong.Add(lstHero[i].mHero.slotNumber);
                besttCV.aLong.Add(lstHero[i].mHero.atk);
                besttCV.aLong.Add(lstHero[i].mHero.def);
                besttCV.aLong.Add(lstHero[i].mHero.hp);
                besttCV.aLong.Add(lstHero[i].mHero.accurate);
                besttCV.aLong.Add(lstHero[i].mHero.flee);
                besttCV.aLong.Add(lstHero[i].mHero.crit);
                besttCV.aLong.Add(lstHero[i].mHero.block);
                besttCV.aString.Add(lstHero[i].name);
                // Commas go only between heroes, so a team with no heroes gives
                // {"team":[],"owner":[]}.
                if (i != lstHero.Count - 1)
                {
                    teams += ",";
                    owners += ",";
                }

            }
            byte[] buff = selialize(besttCV);
            Debug.Log("==========================>>" + buff.Length);
            lcv.aVector.Add(besttCV);
            teams += "]" + owners + "]}";
            // Teams are joined with commas, with none after the fifth, so the array closes
            // cleanly.
            if (j != 4)
            {
                teams += ",";
            }
        }
        jsonData += teams;
        jsonData += "]}";
        Debug.Log(jsonData);
        melrano.CommonVector cv1 = new CommonVector();
        cv1.aString.Add(jsonData);
        sendCommonVector(XConstant.CLAN_EVENT_SORT_BATTLE, cv1);
    }

    public void clanBonusList()
    {
        sendNoData(XConstant.CLAN_BONUS_LIST);
    }

    public void clanSendBonus(int userId, int bonusId)
    {
        melrano.CommonVector cv = new CommonVector();
        cv.aLong.Add(userId);
        cv.aLong.Add(bonusId);
        sendCommonVector(XConstant.CLAN_SEND_BONUS, cv);
    }

    #endregion

    /// <summary>
    /// Lấy thông tin shop mới
    /// </summary>
    public void GetShopNewStatus()
    {
        sendNoData(XConstant.SHOP_NEW_STATUS);
    }

    /// <summary>
    /// Lấy thông tin chi tiết shop mới
    /// </summary>
    public void GetShopNewStatusDetail(int idTab)
    {
        melrano.CommonVector cv = new CommonVector();
        cv.aLong.Add(idTab);
        sendCommonVector(XConstant.SHOP_NEW_STATUS_DETAIL, cv);
    }

    /// <summary>
    /// Mua vật phẩm shop mới
    /// </summary>
    /// <param name="idTab"> id tab shop</param>
    /// <param name="idItem"> id vật phẩm</param>
    /// <param name="number"> số lượng muốn mua</param>
    public void BuyShopNew(int idTab, int idItem, int number)
    {
        // Layout [idTab, idItem, number].
        melrano.CommonVector cv = new CommonVector();
        cv.aLong.Add(idTab);
        cv.aLong.Add((int)idItem);
        cv.aLong.Add(number);
        sendCommonVector(XConstant.SHOP_NEW_BUY, cv);
    }

    /// <summary>
    /// Gửi yêu cầu reset shop
    /// </summary>
    /// <param name="idTab">id tab shop</param>
    public void ShopResetTime(int idTab)
    {
        melrano.CommonVector cv = new CommonVector();
        cv.aLong.Add(idTab);
        sendCommonVector(XConstant.SHOP_RESET_TIME, cv);
    }

    
    #region horse
    public void GetListHorse()
    {
        sendNoData(XConstant.GET_LIST_HORSE);
    }

    /// <summary>
    /// Layout [idHero, horseId].
    /// </summary>
    public void SetHorse4Hero(int idHero, int horseId)
    {
        melrano.CommonVector cv = new CommonVector();
        cv.aLong.Add(idHero);
        cv.aLong.Add(horseId);
        sendCommonVector(XConstant.HORSE_EQUIP, cv);
    }

    /// <summary>
    /// The horse id comes first, followed by each food id in list order.
    /// </summary>
    public void HorseEat(int horseId, List<int> lstFood)
    {
        CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(horseId);
        for (int i = 0; i < lstFood.Count; i++)
        {
            cv.aLong.Add(lstFood[i]);
        }
		sendCommonVector(XConstant.HORSE_EAT_FOOD, cv);
    }
    public void CallHorse(int horseId)
    {
        CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(horseId);
        sendCommonVector(XConstant.CALL_HORSE, cv);
    }
    

    public void CallSkin(int skinId)
    {
        CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(skinId);
        sendCommonVector(XConstant.CALL_SKIN, cv);

    }
    public void UpgradeStarHorse(int horseId)
    {
        CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(horseId);
        sendCommonVector(XConstant.UPGRADE_STAR_HORSE, cv);
    }

    #endregion:

    #region Log game 
    public void getListLogReplay(int stageId)
    {
        CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(stageId);
        sendCommonVector(XConstant.LIST_LOG_REPLAY, cv);
    }
    #endregion

    #region Log replay

    /// <summary>
    /// Layout [stageId, idLog].
    /// </summary>
    public void logReplay(int stageId, int idLog)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(stageId);
        cv.aLong.Add(idLog);
        sendCommonVector(XConstant.LOG_REPLAY, cv);
    }
    #endregion
    #region Call hero

    public void callHeroCard(int numberCard)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(numberCard);
        sendCommonVector(XConstant.CALL_CARD_HERO, cv);
    }

    public void LuckySpinStatus()
    {
        sendNoData(XConstant.LUCKY_SPIN_STATUS);
    }

    public void SpinWheel()
    {
        sendNoData(XConstant.SPIN_WHEEL);
    }
    #endregion

    #region ClanSkill
    public void GetStatusClanSkill()
    {
        sendNoData(XConstant.CLAN_SKILL_STATUS);
    }

    /// <summary>
    /// Layout [idTab, idSkill].
    /// </summary>
    public void ClanSkillUpgrade(int idTab, int idSkill)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(idTab);
        cv.aLong.Add(idSkill);
        sendCommonVector(XConstant.CLAN_SKILL_UPGRADE, cv);
    }

    #endregion
    #region CheckStatusGame
    public void GetStatusAllGame()
    {
        sendNoData(XConstant.ALL_DISABLE_GAME);
    }
    #endregion

    #region SopourHero

    public void getStatusPhanraTuong(int heroID)
    {
        // The bare braces only form a scope, so the vector holds just the id; the other split and
        // recovery requests in this group follow the same pattern.
        CommonVector cv = new melrano.CommonVector();
        {
            cv.aLong.Add(heroID);
        }
        sendCommonVector(XConstant.SPLIT_HERO_STATUS, cv);
    }
    public void phanRaTuong(int heroID)
    {
        CommonVector cv = new melrano.CommonVector();
        {
            cv.aLong.Add(heroID);
        }
        sendCommonVector(XConstant.SPLIT_HERO_RESULT, cv);
    }
    public void getStatusPhanraHoangkim(int idItem)
    {
        CommonVector cv = new melrano.CommonVector();
        {
            cv.aLong.Add(idItem);
        }
        sendCommonVector(XConstant.SPLIT_HOANGKIM_STATUS, cv);
    }
    public void phanRaHoangkim(int idItem)
    {
        CommonVector cv = new melrano.CommonVector();
        {
            cv.aLong.Add(idItem);
        }
        sendCommonVector(XConstant.SPLIT_HOANGKIM_RESULT, cv);
    }
    public void tayKiNangMahoa(int heroID)
    {
        CommonVector cv = new melrano.CommonVector();
        {
            cv.aLong.Add(heroID);
        }
        sendCommonVector(XConstant.TAYDIEM_MAHOA_RESULT, cv);
    }
    /// <summary>
    /// Layout [idGem, type], with the gem id already a long.
    /// </summary>
    public void doiNgoc(long idGem, int type)
    {
        CommonVector cv = new melrano.CommonVector();
        {
            cv.aLong.Add(idGem);
            cv.aLong.Add(type);
        }
        sendCommonVector(XConstant.THE_DOINGOC_RESULT, cv);
    }

    public void thuNgua(int horseId)
    {
        CommonVector cv = new melrano.CommonVector();
        {
            cv.aLong.Add(horseId);
        }
        sendCommonVector(XConstant.THUHOI_NGUA_RESULT, cv);
    }
    public void statusThuNgua(int horseId)
    {
        CommonVector cv = new melrano.CommonVector();
        {
            cv.aLong.Add(horseId);
        }
        sendCommonVector(XConstant.STATUS_THUHOI_NGUA_RESULT, cv);
    }

    #endregion

    #region MedalHoangKim
    
    public void GetListMedal()
    {
        sendNoData(XConstant.GET_LIST_MEDAL);
    }

    public void EquipMedal(int idMedal)
    {
        melrano.CommonVector cv = new CommonVector();
        cv.aLong.Add(idMedal);
        sendCommonVector(XConstant.EQUIP_MEDAL, cv);
    }
    #endregion

    #region Lang truyen thuyet
    /// <summary>
    /// One long per hero id in list order; an empty list sends an empty vector.
    /// </summary>
    public void chooseHero(List<int> lstHeroId)
    {
        melrano.CommonVector cv = new CommonVector();
        for(int i = 0; i < lstHeroId.Count; i++)
        {
            cv.aLong.Add(lstHeroId[i]);
        }
        sendCommonVector(XConstant.CHOOSE_HEROES, cv);
    }
    
    public void chooseHeroBattle(int HeroId)
    {
        melrano.CommonVector cv = new melrano.CommonVector();
        cv.aLong.Add(HeroId);
        sendCommonVector(XConstant.CHOOSE_HERO_BATTLE, cv);
    }
    
    /// <summary>
    /// Layout [itemIndex, HeroId].
    /// </summary>
    public void useItemHp(int itemIndex, int HeroId)
    {
        melrano.CommonVector cv = new CommonVector();
        cv.aLong.Add(itemIndex);
        cv.aLong.Add(HeroId);
        sendCommonVector(XConstant.USE_ITEM_HP, cv);
    }
    
    public void getStatusDungeon()
    {
        sendNoData(XConstant.STATUS_DUNGEON);
    }
    
    public void getBattleDungeon()
    {
        sendNoData(XConstant.BATTLE_DUNGEON);
    }
    
    public void cancelMerchant()
    {
        sendNoData(XConstant.CANCEL_MERCHANT);
    }
    
    public void buyMerchant(int sId)
    {
        CommonVector cv = new CommonVector();
        cv.aLong.Add(sId);
        sendCommonVector(XConstant.BUY_MERCHANT, cv);
    } 
    
    public void getListMerchant()
    {
        sendNoData(XConstant.LIST_MERCHANT);
    }
    #endregion

    #region Avatar
    
    public void GetListAvatar()
    {
        sendNoData(XConstant.GET_LIST_AVATAR);
    }

    public void EquipAvatar(int idAvatar)
    {
        melrano.CommonVector cv = new CommonVector();
        cv.aLong.Add(idAvatar);
        sendCommonVector(XConstant.EQUIP_AVATAR, cv);
    }
    #endregion

    #region Skin

    /// <summary>
    /// Request call api  XConstant.LIST_SKIN_HERO
    /// </summary>
    public void getListSkintoHero()
    {
        sendNoData(XConstant.LIST_SKIN_HERO);
    }

    public void EquipSkin(int skinId, int heroId)
    {
        melrano.CommonVector cv = new CommonVector();
        cv.aLong.Add(skinId);
        cv.aLong.Add(heroId);
        sendCommonVector(XConstant.WEAR_SKIN_HERO, cv);
    }
    #endregion

    #region Phục hồi
    /// <summary>
    /// Nhận đồ bù để phục hồi
    /// </summary>
    public void RecoveryEventList()
    {
        sendNoData(XConstant.RECOVERY_EVENT);
    }

    /// <summary>
    /// yêu cầu nhận event khôi phục
    /// </summary>
    public void GetRecoveryEvent(int typeEvent)
    {
        melrano.CommonVector cv = new CommonVector();
        cv.aLong.Add(typeEvent);
        sendCommonVector(XConstant.RECOVERY_EVENT_RESULT, cv);
    }
    #endregion
	#region cho quyet dau
	/// <summary>
	/// Layout [oppId, IdChat, type].
	/// </summary>
	public void challengeBattle(int oppId, int IdChat, int type)
	{
		melrano.CommonVector cv = new CommonVector();
		cv.aLong.Add(oppId);
		cv.aLong.Add(IdChat);
		cv.aLong.Add(type);
		sendCommonVector(XConstant.CHALLENGE_BATTLE, cv);
	}

	public void challengeListHistory()
	{
		sendNoData(XConstant.CHALLENGE_HISTORY);
	}

	/// <summary>
	/// Layout [msgId, UserId], with msgId already a long.
	/// </summary>
	public void pvpTDReplay(long msgId,int UserId)
	{
		CommonVector cv = new melrano.CommonVector();
		cv.aLong.Add(msgId);
        cv.aLong.Add(UserId);
		sendCommonVector(XConstant.CHALLENGE_REPLAY, cv);
	}
	#endregion

    /// <summary>
    /// Layout [idITem1, idItem2], in parameter order.
    /// </summary>
    public void transferIdentifyItem(int idITem1, int idItem2)
    {
        CommonVector cv = new CommonVector();
        cv.aLong.Add(idITem1);
        cv.aLong.Add(idItem2);
        sendCommonVector(XConstant.TRANSFER_IDENTIFY_ITEM, cv);
    }

    #region 
    /// <summary>
    /// req api: XConstant.GET_STATUS_COMMISSION :
    /// </summary>
    public void GetStatusCommission()
    {
        sendNoData(XConstant.GET_STATUS_COMMISSION);
    }

    /// <summary>
    /// req api: XConstant.ADD_COMMISSION : 
    /// </summary>
    /// <param name="gameId"></param>
    /// <param name="goldUse"></param>
    public void AddCommission(int gameId, long goldUse)
    {
        // Layout [gameId, goldUse], with goldUse already a long.
        CommonVector cv = new CommonVector();
        cv.aLong.Add(gameId);
        cv.aLong.Add(goldUse);
        sendCommonVector(XConstant.ADD_COMMISSION, cv);
    }
    /// <summary>
    /// req api : XConstant.CANCLE_COMMISSION :
    /// </summary>
    /// <param name="gameId"></param>
    public void CancleCommission(int gameId)
    {
        CommonVector cv = new CommonVector();
        cv.aLong.Add(gameId);
        sendCommonVector(XConstant.CANCLE_COMMISSION, cv);
    }
    /// <summary>
    /// req api: XConstant.RECEIVED_GIFT_COMMISSION :
    /// </summary>
    /// <param name="gameId"></param>
    public void ReceivedGiftCommission(int gameId)
    {
        CommonVector cv = new CommonVector();
        cv.aLong.Add(gameId);
        sendCommonVector(XConstant.RECEIVED_GIFT_COMMISSION, cv);

    }
    #endregion
    // thu Tuong
    public void thuhoiHero(int heroId)
    {
        // thuhoiHero and statusThuhoiHero, like thuhoiDa and statusThuhoiDa below, send only the
        // hero id and differ in action id.
        CommonVector cv = new CommonVector();
        cv.aLong.Add(heroId);
        sendCommonVector(XConstant.RECOVERY_HERO_SOUL_RESULT, cv);
    }
    //  kiemtra thu hoi
    public void statusThuhoiHero(int heroId)
    {
        CommonVector cv = new CommonVector();
        cv.aLong.Add(heroId);
        sendCommonVector(XConstant.RECOVERY_HERO_SOUL_STATUS, cv);
    }
    // ktra thu hoi da
    public void statusThuhoiDa(int heroId)
    {
        CommonVector cv = new CommonVector();
        cv.aLong.Add(heroId);
        sendCommonVector(XConstant.SPLIT_STONE_HERO_STATUS, cv);
    }
    // thu hoi da
    public void thuhoiDa(int heroId)
    {
        CommonVector cv = new CommonVector();
        cv.aLong.Add(heroId);
        sendCommonVector(XConstant.SPLIT_STONE_HERO_RESULT, cv);
    }
    //SaveTeam
    public void GetStatusSaveTeam()
    {
        sendNoData(XConstant.STATUS_SAVE_TEAM);
    }
    public void AddTeamSlot()
    {
        sendNoData(XConstant.ADD_TEAM_SLOT);
    }
    public void SaveTeam(int teamId)
    {
        melrano.CommonVector cv = new CommonVector();
        cv.aLong.Add(teamId);
        sendCommonVector(XConstant.SAVE_TEAM, cv);
    }
    public void UseTeam(int teamId)
    {
        melrano.CommonVector cv = new CommonVector();
        cv.aLong.Add(teamId);
        sendCommonVector(XConstant.USE_TEAM, cv);
    }
    /// <summary>
    /// teamId goes in aLong and the new name in aString.
    /// </summary>
    public void ChangeNameTeam(int teamId,string nameTeam)
    {
        melrano.CommonVector cv = new CommonVector();
        cv.aLong.Add(teamId);
        cv.aString.Add(nameTeam);
        sendCommonVector(XConstant.CHANGE_NAME_TEAM, cv);
    }
    public void TeamInfo(int teamId)
    {
        melrano.CommonVector cv = new CommonVector();
        cv.aLong.Add(teamId);
        sendCommonVector(XConstant.TEAM_INFO, cv);
    }

    public void UpdateBatQuai()
    {
        sendNoData(XConstant.UPDATE_BATQUAI);
    }
}
