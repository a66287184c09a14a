/*
 * Holds the server picked on the login screen and sends the server login when it is confirmed.
 * fillData stores the choice and shows its name, and onConfirm copies it into loginInfo and calls
 * loginToServer with the stored username. The list and back buttons only forward to callbacks that
 * the scene sets.
 */
using UnityEngine;
using UnityEngine.UI;

public class ServerFormScript : MonoBehaviour
{
    private string ip;
    private string servername;
    private string serverId;
    public OnPublicNoDataCallback onCloseCallback;
    public OnPublicNoDataCallback onShowServerListCallback;

    [SerializeField]
    private Text m_TxtServer;

    public void onShowServerList()
    {
        if (onShowServerListCallback != null)
        {
            onShowServerListCallback();
        }
    }

    public void onConfirm()
    {
        // Confirm is refused until fillData has supplied both an address and a name.
        if (string.IsNullOrEmpty(ip) || string.IsNullOrEmpty(servername))
        {
            Toast.show("Bạn phải chọn một server!", 1.5f);
            return;
        }

        UserModel.User.loginInfo.ip = ip;
        UserModel.User.loginInfo.servername = servername;
        UserModel.User.loginInfo.serverId = serverId;
        Debug.Log("serverName>>>" + UserModel.User.loginInfo.servername + " - " + UserModel.User.loginInfo.ip);
        GGHttpRequest.Http.loginToServer(UserModel.User.loginInfo.username);
    }

    public void onBack()
    {
        if (onCloseCallback != null)
        {
            onCloseCallback();
        }
    }

    public void fillData(int serverId, string ip, string servername)
    {
        this.ip = ip;
        this.servername = servername;
        // The id is kept as text, e.g. 7 becomes "7", the same form loginInfo.serverId uses.
        this.serverId = string.Empty + serverId;
        m_TxtServer.text = servername;
    }

    public void turnOff()
    {
        Util.hideGo(this.gameObject);
    }

    public void turnOn()
    {
        Util.showGo(this.gameObject);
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
