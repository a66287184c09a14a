/*
 * Login form behaviour: its buttons start a username and password login, quick play, a Facebook
 * login or the register callback. The form can also be prefilled from the stored login info and
 * shown or hidden.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoginFormScript : MonoBehaviour
{
    [SerializeField] private InputField m_IfUsername;
    [SerializeField] private InputField m_IfPassword;

    private string password;
    public OnPublicNoDataCallback onRegisterCallback;

    public void onLogin()
    {

        // Both fields have HTML tags stripped before the empty check, so input made only of tags
        // counts as empty and stops with a toast.
        string username = UIText.StripHTMLTags(m_IfUsername.text);
        // The stripped password is kept so Password returns the value last submitted or filled in.
        password = UIText.StripHTMLTags(m_IfPassword.text);
        if (string.IsNullOrEmpty(username) || string.IsNullOrEmpty(password))
        {
            Toast.show("Bạn phải điền đủ thông tin!", 1.5f);
            return;
        }
        else
        {
            GGHttpRequest.getInstance().loginChooseServer(username, password);
        }
    }
    public void onPlaynow()
    {
        GGHttpRequest.getInstance().playNow();
    }

    public void onRegister()
    {
        if (onRegisterCallback != null)
        {
            onRegisterCallback();
        }
    }

    public void onLoginFb()
    {
        // The server login is sent from the Facebook login callback, using the Id and Token read
        // when that callback runs.
        FBUtilities.facebook.Login((object data) =>
        {
            GGHttpRequest.getInstance().LoginFaceBook(FBUtilities.facebook.Id, FBUtilities.facebook.Token);
        });
    }

    public void onForgetPass()
    {

    }


    public string Password
    {
        get { return password; }
    }
    public void turnOff()
    {
        Util.hideGo(this.gameObject);
    }

    public void turnOn()
    {
        Util.showGo(this.gameObject);
    }

    public void fillData(string username, string password)
    {
        this.password = password;
        m_IfUsername.text = username;
        m_IfPassword.text = password;
    }

    public void fillData()
    {
        fillData(UserModel.User.loginInfo.username, UserModel.User.loginInfo.password);
    }

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
}
