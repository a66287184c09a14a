/*
 * Shows a pooled list popup for picking either a server or a character name, and reports the pick
 * through a callback. The static showYourSelf overloads find the popup under the popup canvas by
 * name or create it, fill the adapter, and tween it in. After the tween the adapter reaches the
 * pool, whose cell handler, registered once per instance, fills each ServerItemScript and routes
 * its click to onChooseServerCallback.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PopupListServer : MonoBehaviour
{
    /// <summary>
    /// Holds ServerStruct or string[] rows; the cell handler branches on each row's runtime type.
    /// </summary>
    private List<object> adapter = new List<object>();
    /// <summary>
    /// Assigned after fillData; the click handler reads it at click time, so the late assignment
    /// still takes effect.
    /// </summary>
    private OnPublicDataCallback onChooseServerCallback = null;
    /// <summary>
    /// Stops the cell handler from being registered twice when a hidden popup is shown again.
    /// </summary>
    private bool isInitPool = false;
    [SerializeField]
    private VerticalPoolGroup m_VPool;
    [SerializeField]
    private Text m_TxtTitle;

    /// <summary>
    /// Closing only hides the popup, so the next showYourSelf reuses this instance; a pick destroys
    /// it instead.
    /// </summary>
    public void onClose()
    {
        this.gameObject.GetComponent<TweenPopup>().onHide(
            delegate(object data){
                Util.hideGo(this.gameObject);
            }, null);
    }

    void fillData(List<ServerStruct> lst)
    {
        m_TxtTitle.text = "Chọn máy chủ";
        adapter.Clear();
        for (int i = 0; i < lst.Count; i++)
        {
            adapter.Add(lst[i]);
        }
        onShow();
    }

    public void fillData(List<string[]> lst)
    {
        m_TxtTitle.text = "Chọn tên nhân vật";
        adapter.Clear();
        for (int i = 0; i < lst.Count; i++)
        {
            adapter.Add(lst[i]);
        }
        onShow();
    }

    void onShow()
    {
        initPool();
        this.gameObject.GetComponent<TweenPopup>().onShow(
            delegate(object data)
            {
                m_VPool.setAdapter(adapter);
            }
        , null);
    }

    void initPool()
    {
        if (isInitPool)
        {
            return;
        }
        isInitPool = true;

        m_VPool.howToUseCellData(delegate(GameObject go, object data)
        {
            ServerItemScript script = go.GetComponent<ServerItemScript>();
            if (data is ServerStruct)
            {
                script.fillData((ServerStruct)data);
            }
            else if (data is string[])
            {
                script.fillData((string[])data);
            }
            script.onItemClickCallback = delegate(object _data)
            {
                if (onChooseServerCallback != null)
                {
                    // With no callback set, a click does nothing and the popup stays open.
                    // Otherwise the popup hides, is destroyed, and then the callback gets the
                    // item's stored data.
                    this.gameObject.GetComponent<TweenPopup>().onHide(
                        delegate(object nothing){ 
                            Destroy(this.gameObject);
                            onChooseServerCallback(_data);
                        }, null);
                }
            };
        });
    }

    private static Transform createPopup()
    {
        // Found by name, which is why a new instance is renamed to match.
        Transform popup = Util.CanvasPopupPanel.Find("PopupListServer");
        if (popup == null)
        {
            GameObject o1 = (GameObject)Instantiate(
                Util.createPrefab("Prefabs/Scene/Login/PopupListServer"));
            o1.transform.SetParent(Util.CanvasPopupPanel);
            o1.name = "PopupListServer";
            popup = o1.transform;
        }
        return popup;
    }

    public static void showYourSelf(List<ServerStruct> lst, OnPublicDataCallback onChooseSeverCallback)
    {
        Transform popup = createPopup();
        Util.showGo(popup.gameObject);
        PopupListServer script = popup.GetComponent<PopupListServer>();
        script.fillData(lst);
        script.onChooseServerCallback = onChooseSeverCallback;
    }

    public static void showYourSelf(List<string[]> lst, OnPublicDataCallback onChooseSeverCallback)
    {
        Transform popup = createPopup();
        Util.showGo(popup.gameObject);
        PopupListServer script = popup.GetComponent<PopupListServer>();
        script.fillData(lst);
        script.onChooseServerCallback = onChooseSeverCallback;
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
