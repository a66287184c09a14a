/*
 * Shows a message with up to two buttons. showYourSelf instantiates the prefab under the popup
 * canvas, fills the text and button labels, and stores a callback and payload for each button.
 * showYourSelf2 does the same after swapping the content background sprite. onClick, wired to the
 * buttons with their index, plays the hide tween, then calls the matching callback with its
 * payload before destroying the popup.
 */
using UnityEngine;
using UnityEngine.UI;

public class PopupConfirm : MonoBehaviour
{
    [SerializeField]
    private Text m_TxtConfirm;
    [SerializeField]
    private Transform[] m_TfActions;
    [SerializeField]
    private Transform m_TfContent;

    private OnPublicDataCallback onAction1Callback = null;
    private OnPublicDataCallback onAction2Callback = null;
    private object data1;
    private object data2;

    /// <summary>
    /// on click.
    /// </summary>
    /// <param name="index">Index.</param>
    public void onClick(int index)
    {
        // Callbacks fire only after the hide tween finishes; any index other than 0 or 1 just
        // closes the popup.
        gameObject.GetComponent<TweenPopup>().onHide((object data) =>
        {
            if (index == 0 && onAction1Callback != null)
                onAction1Callback(data1);
            if (index == 1 && onAction2Callback != null)
                onAction2Callback(data2);

            Destroy(gameObject);
        });
    }

    private void fillData(string text, string action1, string action2)
    {
        m_TxtConfirm.text = text;

        // With both labels empty, the whole button row (the first action's parent) is hidden,
        // which leaves a message-only popup.
        if (string.IsNullOrEmpty(action1) && string.IsNullOrEmpty(action2))
        {
            Util.hideGo(m_TfActions[0].parent.gameObject);
            return;
        }

        m_TfActions[0].GetComponentInChildren<Text>().text = action1;
        m_TfActions[1].GetComponentInChildren<Text>().text = action2;

        // A single empty label hides just that button; for example, the default empty action2
        // leaves only the close button.
        if(string.IsNullOrEmpty(action1))
            Util.hideGo(m_TfActions[0].gameObject);
        if(string.IsNullOrEmpty(action2))
            Util.hideGo(m_TfActions[1].gameObject);
    }

    /// <summary>
    /// The defaults give one close button and no callbacks.
    /// </summary>
    public static void showYourSelf(string text, string action1 = "Đóng", string action2 = "", OnPublicDataCallback onAction1Callback = null, object data1 = null, OnPublicDataCallback onAction2Callback = null, object data2 = null)
    {
        GameObject go = GameObject.Instantiate(Util.createPrefab("Prefabs/Common/PopupConfirm")) as GameObject;
        go.transform.SetParent(Util.CanvasPopupPanel);
        
        PopupConfirm pcfm = go.GetComponent<PopupConfirm>();
        pcfm.fillData(text, action1, action2);
        pcfm.onAction1Callback = onAction1Callback;
        pcfm.data1 = data1;
        pcfm.onAction2Callback = onAction2Callback;
        pcfm.data2 = data2;
    }

    /// <summary>
    /// Khac tren cho anh background bgr_info2 - mang dinh 2 vi moi
    /// </summary>
    public static void showYourSelf2(string text, string action1 = "Đóng", string action2 = "", OnPublicDataCallback onAction1Callback = null, object data1 = null, OnPublicDataCallback onAction2Callback = null, object data2 = null)
    {
        GameObject go = GameObject.Instantiate(Util.createPrefab("Prefabs/Common/PopupConfirm")) as GameObject;
        go.transform.SetParent(Util.CanvasPopupPanel);

        PopupConfirm pcfm = go.GetComponent<PopupConfirm>();

        // The background sprite is swapped before fillData; this is the only difference from
        // showYourSelf.
        Image iBg = pcfm.m_TfContent.GetComponent<Image>();
        iBg.sprite = Util.createSprite("Images/ShopIAP/bgr_info2");

        pcfm.fillData(text, action1, action2);
        pcfm.onAction1Callback = onAction1Callback;
        pcfm.data1 = data1;
        pcfm.onAction2Callback = onAction2Callback;
        pcfm.data2 = data2;
    }

    // Use this for initialization
    void Start()
    {
        gameObject.GetComponent<TweenPopup>().onShow();
    }

    // Update is called once per frame
    void Update()
    {

    }

}
