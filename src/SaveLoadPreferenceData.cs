using UnityEngine;

/// <summary>
/// Keeps the login info between runs in PlayerPrefs: the account, the chosen server and how the
/// last successful login was made, which LoginScene repeats for auto login. The session id is
/// not kept; each login gets a new one.
/// </summary>
public class SaveLoadPreferenceData
{
    private const string KEY_USERNAME = "login#username";
    private const string KEY_PASSWORD = "login#password";
    private const string KEY_USERNAME_LINK = "login#usernameLink";
    private const string KEY_SERVER_ID = "login#serverId";
    private const string KEY_SERVER_NAME = "login#servername";
    private const string KEY_IP = "login#ip";
    private const string KEY_AUTO_LOGIN = "login#isAutoLogin";
    private const string KEY_LOGIN_TYPE = "login#loginType";

    private static SaveLoadPreferenceData instance;

    public static SaveLoadPreferenceData Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new SaveLoadPreferenceData();
            }
            return instance;
        }
    }

    public void Save()
    {
        PlayerPrefs.SetString(KEY_USERNAME, string.Empty + UserModel.User.loginInfo.username);
        PlayerPrefs.SetString(KEY_PASSWORD, string.Empty + UserModel.User.loginInfo.password);
        PlayerPrefs.SetString(KEY_USERNAME_LINK, string.Empty + UserModel.User.loginInfo.usernameLink);
        PlayerPrefs.SetString(KEY_SERVER_ID, string.Empty + UserModel.User.loginInfo.serverId);
        PlayerPrefs.SetString(KEY_SERVER_NAME, string.Empty + UserModel.User.loginInfo.servername);
        PlayerPrefs.SetString(KEY_IP, string.Empty + UserModel.User.loginInfo.ip);
        PlayerPrefs.SetInt(KEY_AUTO_LOGIN, UserModel.User.loginInfo.isAutoLogin);
        PlayerPrefs.SetString(KEY_LOGIN_TYPE, string.Empty + UserModel.User.loginInfo.loginType);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Missing values load as empty strings and 0, so a first run has no auto login.
    /// </summary>
    public void Load()
    {
        UserModel.User.loginInfo.username = PlayerPrefs.GetString(KEY_USERNAME, string.Empty);
        UserModel.User.loginInfo.password = PlayerPrefs.GetString(KEY_PASSWORD, string.Empty);
        UserModel.User.loginInfo.usernameLink = PlayerPrefs.GetString(KEY_USERNAME_LINK, string.Empty);
        UserModel.User.loginInfo.serverId = PlayerPrefs.GetString(KEY_SERVER_ID, string.Empty);
        UserModel.User.loginInfo.servername = PlayerPrefs.GetString(KEY_SERVER_NAME, string.Empty);
        UserModel.User.loginInfo.ip = PlayerPrefs.GetString(KEY_IP, string.Empty);
        UserModel.User.loginInfo.isAutoLogin = PlayerPrefs.GetInt(KEY_AUTO_LOGIN, 0);
        UserModel.User.loginInfo.loginType = PlayerPrefs.GetString(KEY_LOGIN_TYPE, string.Empty);
    }
}
