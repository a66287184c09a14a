/*
 * One row of the list popup: it shows a server with a new or playing badge, or a character name,
 * and reports clicks with its stored data.
 */
using UnityEngine;
using UnityEngine.UI;

public class ServerItemScript : MonoBehaviour
{
    public OnPublicDataCallback onItemClickCallback;
    [SerializeField]
    private Text m_TxtServer;
    [SerializeField]
    private GameObject m_GoNew;
    [SerializeField]
    private GameObject m_GoPlaying;

    /// <summary>
    /// Click payload: the ServerStruct itself, or the user id for a character row.
    /// </summary>
    private object data;

    public void onClick()
    {
        if (onItemClickCallback != null)
        {
            onItemClickCallback(data);
        }
    }

    public void fillData(ServerStruct data)
    {
        this.data = data;
        m_TxtServer.text = data.name;

        Util.hideGo(m_GoNew);
        Util.hideGo(m_GoPlaying);
        // The new badge takes priority, so a server that is both new and recently played shows
        // only that one.
        if (data.isNew)
            Util.showGo(m_GoNew);
        else if (data.isPlaying)
            Util.showGo(m_GoPlaying);
    }

    public void fillData(string[] data)
    {
        string userId = data[0];
        string userName = data[1];
        this.data = userId;
        m_TxtServer.text = userName;

        Util.hideGo(m_GoNew);
        Util.hideGo(m_GoPlaying);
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
