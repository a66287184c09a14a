/*
 * Message popup used in two ways. With a send callback, it hands the typed text back and closes at
 * once. Opened through showReqHeroSp, it is flagged by reqHeroSp and sends the text as clan chat.
 * In that case it closes only when the CLAN_CHAT event arrives, which also resets
 * heroSupport.timeCD.
 */
using UnityEngine;
using UnityEngine.UI;
public class PopupClanReqMsg : GameStateListener
{
    [SerializeField]
    Text m_TxtTitle ;
    [SerializeField]
    InputField m_IfContent;

    public PopupClanReqMsg()
    {

    }

    OnPublicDataCallback onSendClickCB;
    /// <summary>
    /// Text passes through UIText.StripHTMLTags before use. The callback path takes priority over
    /// the reqHeroSp path, and with neither set, send does nothing. The reqHeroSp path leaves the
    /// popup open for ProcessKEvent to close.
    /// </summary>
    public void onBtnClick(string type)
    {
        if (type.Equals("send"))
        {
            string needSendMsg = UIText.StripHTMLTags(m_IfContent.text);
            // Only-local
            if (onSendClickCB != null)
            {
                onSendClickCB(needSendMsg);
                m_IfContent.text = string.Empty;
                this.gameObject.GetComponent<TweenPopup>().onHide(null, null);
            }
            // Clan chat
            else if(reqHeroSp == true)
            {
                long userId = -1;
                GGHttpRequest.Http.sendClanChat(userId, 1, needSendMsg);
            }
        }
        else if (type.Equals("cancel"))
        {
        }
    }

    private void fillData(string title, string content)
    {
        m_TxtTitle.text = title;
        m_IfContent.text = content;

        // reqHeroSp is set only when title and content exactly equal the pair that showReqHeroSp
        // passes, so any other text is treated as a plain message.
        if (title.Equals("Xin hỗ trợ") && content.Equals("Làm ơn giúp tôi một tướng thật mạnh!"))
        {
            reqHeroSp = true;
        }
        else
        {
            reqHeroSp = false;
        }
    }

    public override void ProcessKEvent(int eventId, byte[] data)
    {
        // Acts only while reqHeroSp is set and clears it first, so one request resets
        // heroSupport.timeCD and hides the popup once.
        base.ProcessKEvent(eventId, data);
        if (eventId == XConstant.CLAN_CHAT)
        {
            if (reqHeroSp == true)
            {
                reqHeroSp = false;
                UserModel.User.heroSupport.timeCD = XConstant.TIME_DEFAULT_COUNTDOWN_SP;
                m_IfContent.text = string.Empty;
                this.gameObject.GetComponent<TweenPopup>().onHide(null, null);
            }
        }
    }

    bool reqHeroSp = false;
    public static void showYourSelf(string title, string content, OnPublicDataCallback onSendClickCallback = null)
    {
        GameObject go = Util.createPrefabWithParent("Prefabs/Scene/Clan/PopupClanReqMsg", Util.CanvasPopupPanel);
        PopupClanReqMsg popup = go.GetComponent<PopupClanReqMsg>();
        popup.fillData(title, content);
        popup.onSendClickCB = onSendClickCallback;
    }

    public static void showReqHeroSp()
    {
        PopupClanReqMsg.showYourSelf("Xin hỗ trợ", "Làm ơn giúp tôi một tướng thật mạnh!"); 
    }
	// Use this for initialization
	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
