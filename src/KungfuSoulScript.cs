/*
 * Displays one kungfu fragment entry with its icon, name and a collected/required count, and shows
 * either the merge button or the seize button. A click first passes the entry's resKey to the
 * owner's callback and then sends the matching server request. That order lets the owner record
 * which kungfu the reply will concern.
 */
using static GGHttpRequest;
using weldarel;
using System;
using UnityEngine;
using UnityEngine.UI;

public class KungfuSoulScript : MonoBehaviour
{
    [SerializeField]
    private ItemUIScript m_ItemUI;
    [SerializeField]
    private Text m_TxtNum;
    [SerializeField]
    private Text m_TxtName;
    [SerializeField]
    private GameObject m_GoSeize;
    [SerializeField]
    private GameObject m_GoJoin;
    /// <summary>
    /// Holds the resKey from the most recent fillData and is sent with both kinds of click.
    /// </summary>
    private int resKey;

    public OnPublicDataCallback onSeizeClickCallback;
    public OnPublicDataCallback onJoinClickCallback;

    public void onBtnClick(string type)
    {
        if (type.Equals("seize"))
        {
            if (onSeizeClickCallback != null)
            {
                onSeizeClickCallback(this.resKey);
            }
            Http.kungfuListSeize(this.resKey);
        }
        else if (type.Equals("join"))
        {
            if (onJoinClickCallback != null)
            {
                onJoinClickCallback(this.resKey);
            }
            Http.kungfuMergeSoul(this.resKey);
        }
    }

    public void fillData(KungFuModel kungfu)
    {
        this.resKey = kungfu.resKey;
        this.m_ItemUI.setIdItem(kungfu.id);
        this.m_ItemUI.setItemAllTexture(9, kungfu.resKey, kungfu.type);
        this.m_ItemUI.fillTextNum();
        m_TxtName.text = kungfu.name;
        m_TxtNum.text = UIText.StringColor(kungfu.numberSoul + "/" + kungfu.numberSoulRequired, "yellow");
        // Both buttons are hidden before one is shown, so exactly one is visible after each fill.
        Util.hideGo(m_GoJoin);
        Util.hideGo(m_GoSeize);
        // Equal counts already count as enough: 10/10 shows the merge button, while 9/10 shows the
        // seize button.
        if (kungfu.numberSoul >= kungfu.numberSoulRequired)
        {
            Util.showGo(m_GoJoin);
        }
        else
        {
            Util.showGo(m_GoSeize);
        }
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
