/*
 * Runs a login and registration popup whose two panels slide in and out inside content. The login
 * form sends stripped credentials through GGHttpRequest, and the register form validates its
 * fields before registering or linking an account according to currType. Start prefills the login
 * form from stored login info, and a successful linkAcc reply saves the linked name and moves the
 * typed credentials into the login form.
 */
using UnityEngine;
using UnityEngine.UI;
using SimpleJSON;
using System;
using UnityEngine.SceneManagement;

public class PopupLoginEvvaTorController : GameStateListener
{
    /// <summary>
    /// Popup modes accepted by ShowPopupEvvaTor and held in currType.
    /// </summary>
    public const int STT_LOGIN = 1;
    public const int STT_REGISTER = 2;
    public const int STT_LINKACC = 3;
    public InputField inputUserNameLogin;
    public InputField inputPassLogin;

    public InputField inputUserNameRegister;
    public InputField inputPassRegister;
    public InputField inputRePass;
    public InputField inputPhoneRegister;
    public GameObject[] btnFaceBook;
    public Text txt_BtnRegister;
    public GameObject content;
    public GameObject loginPanel;
    public GameObject registerPanel;
    

    /// <summary>
    /// Local positions 660 units either side of centre where panels rest off-screen; the visible
    /// panel tweens to posIn.
    /// </summary>
    private Vector3 posOutLeft = new Vector3(-660, 0, 0);
    private Vector3 posOutRight = new Vector3(660, 0, 0);
    private Vector3 posIn = Vector3.zero;
    /// <summary>
    /// Starts as STT_LOGIN, so RegisterClick sends nothing until ShowPopupEvvaTor sets STT_REGISTER
    /// or STT_LINKACC.
    /// </summary>
    private int currType = 1;
    /// <summary>
    /// Stripped values from the last login or RegisterClick; RequestHttpComplete reads username
    /// when a link succeeds.
    /// </summary>
    private string username;
    private string password;

    void Start()
    {
        InitLayout();
    }

    /// <summary>
    /// Reads the login field as typed, not the stripped copy kept in password.
    /// </summary>
    public string Password
    {
        get { return inputPassLogin.text; }
    }

    public void ClosePopupEvvaTor()
    {
        Util.hideGo(content);
    }

    public void ShowPopupEvvaTor(int type)
    {
        // Type 0 keeps the previous currType and matches no branch below, so content is shown
        // without moving either panel.
        if (type != 0)
            currType = type;

        Util.showGo(content);

        if (type == STT_LOGIN)
        {
            OnLoginPanel();
        }
        else if (type == STT_REGISTER)
        {
            // Register and link share one panel; only the button label differs, and currType picks
            // the request RegisterClick sends.
            txt_BtnRegister.text = "Đăng Ký";
            OnRegisterPanel();
        }
        else if (type == STT_LINKACC)
        {
            txt_BtnRegister.text = "Chuyển Đổi";
            OnRegisterPanel();
        }
    }

    public void ShowPopupEvvatorAfterRegister()
    {
        // Copies the register fields as typed, without the stripping RegisterClick applied.
        inputUserNameLogin.text = inputUserNameRegister.text;
        inputPassLogin.text = inputPassRegister.text;
        OnLoginPanel();
    }

    #region Show Tab
    public void OnRegisterPanel()
    {
        // Name and both password fields are cleared on every switch; the phone field keeps its
        // value.
        inputUserNameRegister.text = string.Empty;
        inputPassRegister.text = string.Empty;
        inputRePass.text = string.Empty;

        // Login exits left in 0.2 while register eases in over 0.4 with BackOut overshoot, then
        // its scroll content is reset to the origin.
        Util.tweenLocalPosition(loginPanel.GetComponent<RectTransform>(), posOutLeft, 0.2f, GoEaseType.Linear, null, null);
        Util.tweenLocalPosition(registerPanel.GetComponent<RectTransform>(), posIn, 0.4f, GoEaseType.BackOut, null, null);
        registerPanel.GetComponent<ScrollRect>().content.anchoredPosition = Vector2.zero;
    }

    public void OnLoginPanel()
    {
        // Mirror of OnRegisterPanel: register exits right and the login scroll content is reset.
        Util.tweenLocalPosition(registerPanel.GetComponent<RectTransform>(), posOutRight, 0.2f, GoEaseType.Linear, null, null);
        Util.tweenLocalPosition(loginPanel.GetComponent<RectTransform>(), posIn, 0.4f, GoEaseType.BackOut, null, null);
        loginPanel.GetComponent<ScrollRect>().content.anchoredPosition = Vector2.zero;
    }

    #endregion
    #region Login

    public void loginGuest()
    {
        GGHttpRequest.getInstance().playNow();
    }
    // Cấu hình mới: Luôn luôn hiện poup choose server
    public void login()
    {
        username = UIText.StripHTMLTags(inputUserNameLogin.text);
        password = UIText.StripHTMLTags(inputPassLogin.text);
        if (username.Equals("testskillspine"))
        {
            UserModel.getInstance().baseInfo.username = username;
            SceneManager.LoadScene("BattleScene");
            return;
        }
        // Either stripped field being empty shows a toast and sends no request.
        if (string.IsNullOrEmpty(username) || string.IsNullOrEmpty(password))
        {
            Toast.show("Bạn phải điền đủ thông tin!", 1.5f);
            return;
        }
        if ("aa".Equals(username) && "dd".Equals(password))
        {
            Toast.show("CP Code:" + ClientInfo.CP_CODE, 1.5f);
            return;
        }
        if ("aa".Equals(username) && "bb".Equals(password))
        {
            Toast.show("Operator:" + GGHttpRequest.GetNetworkOperatorName(), 1.5f);
            return;
        }
        GGHttpRequest.getInstance().loginChooseServer(username, password);
    }

    public void RegisterClick()
    {
        username = UIText.StripHTMLTags(inputUserNameRegister.text);
        password = UIText.StripHTMLTags(inputPassRegister.text);
        string phone = UIText.StripHTMLTags(inputPhoneRegister.text);
        // rePass is not stripped, so it matches password only when stripping leaves the password
        // unchanged.
        string rePass = inputRePass.text;

        // Checks run in order and only the first failure is reported; name "ab" with mismatched
        // passwords gets only the length toast.
        if (string.IsNullOrEmpty(username) || string.IsNullOrEmpty(password) || string.IsNullOrEmpty(rePass) || string.IsNullOrEmpty(phone))
        {
            Toast.show("Bạn phải điền đầy đủ thông tin!", 1.5f);
            return;
        }
        // Length 4 to 25 inclusive; below, only the phone's length is checked, not its characters.
        if (username.Length < 4 || username.Length > 25)
        {
            Toast.show("Tên đăng nhập phải từ 4 - 25 ký tự!", 1.5f);
            return;
        }
        if (password.Length < 4)
        {
            Toast.show("Mật khẩu phải ít nhất 4 ký tự!", 1.5f);
            return;
        }
        if (password != rePass)
        {
            Toast.show("Mật khẩu nhập lại không khớp!", 1.5f);
            return;
        }
        if (phone.Length < 10)
        {
            Toast.show("Số điện thoại phải ít nhất 10 ký tự!", 1.5f);
            return;
        }
        if (currType == STT_REGISTER)
        {
            GGHttpRequest.getInstance().register(username, password, phone);
        }
        else if (currType == STT_LINKACC)
        {
            GGHttpRequest.getInstance().LinkAcc(username, password, phone, string.Empty, string.Empty, string.Empty, string.Empty);
        }
    }

    public void LoginByFacebook()
    {
        // The callback ignores its argument and reads Id and Token from FBUtilities.facebook once
        // login reports back.
        FBUtilities.facebook.Login(delegate (object data)
        {
            GGHttpRequest.getInstance().LoginFaceBook(FBUtilities.facebook.Id, FBUtilities.facebook.Token);
        });
    }

    public void ForgetPassword()
    {
        Application.OpenURL("https://accounts.example/oauth/accounts/mobile/LostPassword.aspx");
    }

    public override void RequestHttpComplete(string key, string text)
    {
        base.RequestHttpComplete(key, text);

        // Only the linkAcc key is handled here; other keys reach just the empty base hook.
        if (key.Equals("linkAcc"))
        {
            JSONNode jsonObject = JSON.Parse(text);
            int status = jsonObject["status"].AsInt;
            string desc = jsonObject["desc"].Value;
            // Status 0 is success; desc is shown either way, as a toast on success or a confirm
            // popup with one close button otherwise.
            if (status == 0)
            {
                // save lai ten dang nhap
                UserModel.getInstance().loginInfo.usernameLink = username.ToLower();
                // InitLayout prefers loginInfo.usernameLink over username when it prefills the
                // login name.
                SaveLoadPreferenceData.Instance.Save();
                Toast.show(desc, 1.5f);
                ShowPopupEvvatorAfterRegister();
            }
            else
            {
                PopupConfirm.showYourSelf(desc, "Đóng", string.Empty, null, null, null, null);
            }
        }
    }

    #endregion

    #region Internal logic

    void InitLayout()
    {
        // For loginType "login", a link name beats the plain username and the password is always
        // copied; for "loginInstant" or "loginFB" fields are filled only when a link name exists;
        // any other type leaves them as they are.
        UserModel.LoginInfoStruct loginInfo = UserModel.User.loginInfo;
        if (loginInfo.loginType.Equals("login"))
        {
            if (string.IsNullOrEmpty(loginInfo.usernameLink))
            {
                if (string.IsNullOrEmpty(loginInfo.username))
                    inputUserNameLogin.text = string.Empty;
                else
                    inputUserNameLogin.text = loginInfo.username;
            }
            else
            {
                inputUserNameLogin.text = loginInfo.usernameLink;
            }
            inputPassLogin.text = loginInfo.password;
        }
        else if (loginInfo.loginType.Equals("loginInstant") || loginInfo.loginType.Equals("loginFB"))
        {
            if (!string.IsNullOrEmpty(loginInfo.usernameLink))
            {
                inputUserNameLogin.text = loginInfo.usernameLink;
                inputPassLogin.text = loginInfo.password;
            }
        }

        // Every Facebook button is shown regardless of loginType.
        for (int i = 0, count = btnFaceBook.Length; i < count; ++i)
        {
            btnFaceBook[i].SetActive(true);
        }
    }

    #endregion

    void Update()
    {
    }
}
