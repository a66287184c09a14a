// The player's part for --login: what a person does on the login screen with the touch screen,
// done once each form is on screen (the engine stand-in has no touch input).
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class ScriptedPlayer
{
    private readonly string username;
    private readonly string password;
    private bool loggedIn;
    private bool confirmed;

    public ScriptedPlayer(string username, string password)
    {
        this.username = username;
        this.password = password;
    }

    /// <summary>Fills a form's input field, as typing into it does.</summary>
    public static void Type(MonoBehaviour form, string field, string text)
    {
        InputField input = (InputField)form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        input.text = text;
    }

    public void Play()
    {
        // A saved login goes out by itself as the login form shows, and its answer brings the server
        // form: the player waits for it, then goes back to the login form to log in as told.
        bool loading = GGHttpRequest.getInstance().isLoading;
        ServerFormScript server = Object.FindObjectOfType<ServerFormScript>();
        if (!loggedIn && !loading && server != null && server.gameObject.activeInHierarchy)
        {
            server.onBack();
        }
        LoginFormScript login = Object.FindObjectOfType<LoginFormScript>();
        if (!loggedIn && !loading && login != null && login.gameObject.activeInHierarchy)
        {
            Type(login, "m_IfUsername", username);
            Type(login, "m_IfPassword", password);
            login.onLogin();
            loggedIn = true;
        }
        if (loggedIn && !confirmed && server != null && server.gameObject.activeInHierarchy
            && XAssetManager.Instance.dictAsset.ContainsKey(XAssetManager.DATABASE))
        {
            server.onConfirm();
            confirmed = true;
        }
    }
}
