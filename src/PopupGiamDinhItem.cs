/*
 * Displays an item and a row of GiamDinhBox slots. Each slot is given the item's identity info at
 * the same index, or null when the item has fewer entries. When a GIAMDINH_IDENTIFY_ITEM event
 * arrives, the parsed server item's identity list replaces the cached one and the whole view is
 * redrawn with the stored hero id. Closing plays the hide tween and destroys the popup when it
 * finishes.
 */
using UnityEngine;
using UnityEngine.UI;
using melrano;
using System.Collections.Generic;

public class PopupGiamDinhItem : GameStateListener
{
    public Text m_TextName;
    public Text m_TextDesc;
    public Image iconItem;
    public Image iconBorder;
    public Text m_TextLevel;
    public Image iconStats;
    public Text m_TextPoint;

    ItemModel dataCache;
    int heroID;
    public System.Action m_ItemReloadCallback;

    public List<GiamDinhBox> m_LstGiamDinhBox;

    public void OnButtonCloseClick()
    {
        GetComponent<TweenPopup>().onHide(delegate (object data) {
            Destroy(gameObject);
        });

        // The reload callback runs immediately, not after the hide tween completes.
        if (m_ItemReloadCallback != null)
        {
            m_ItemReloadCallback();
        }
    }

	// Update is called once per frame
	void Update () {
	
	}

    void Start()
    {
        // Boxes are numbered 0, 1, 2… by their position in m_LstGiamDinhBox.
        int index = 0;
        foreach (GiamDinhBox box in m_LstGiamDinhBox)
        {
            box.m_BoxIndex = index;
            index++;
        }

        GetComponent<TweenPopup>().onShow(null);
    }

    public void initData(int heroId, ItemModel mItem)
    {
        dataCache = mItem;
        heroID = heroId;
        m_TextName.text = mItem.name;

        m_TextDesc.text = mItem.desc;

        iconItem.sprite = Util.getSpriteItem(mItem.resKey);

        iconBorder.sprite = Util.getItemBorder(mItem.quality);

        m_TextLevel.text = mItem.level.ToString();

        iconStats.sprite = Util.getSpriteIconByType(mItem.pointType);

        m_TextPoint.text = mItem.point.ToString("0") + UIText.StringColor("(+" + mItem.ratePoint + ")", "#00ff00"); ;

        int count = m_LstGiamDinhBox.Count;
        for (int i = 0; i < count; i++)
        {
            var box = m_LstGiamDinhBox[i];
            IdentityInfo info = null;
            // Boxes beyond the identity list get null, e.g. four boxes and two infos leave boxes 2
            // and 3 with null.
            if (i < mItem.mLstIdentityInfo.Count)
            {
                info = mItem.mLstIdentityInfo[i];
            }
            box.SetIdentityInfo(heroId, mItem.id, info);
        }
    }

    public override void ProcessKEvent(int actionId, byte[] data)
    {
        base.ProcessKEvent(actionId, data);

        if(XConstant.GIAMDINH_IDENTIFY_ITEM == actionId)
        {
            PbItem pbI = GGHttpRequest.parse<PbItem>(data);
            var item = ItemModel.parse(pbI);
            // Only the identity list is taken from the server copy; the other cached fields stay
            // as they were before redrawing.
            dataCache.mLstIdentityInfo = item.mLstIdentityInfo;
            initData(heroID, dataCache);
        }
    }

    public static GameObject showYourSelf(int heroId, ItemModel item)
    {
        var obj = Util.createPrefabWithParent("Prefabs/InventoryScene/PopupGiamDinhItem", Util.CanvasPopupPanel);

        var temp = obj.GetComponent<PopupGiamDinhItem>();

        temp.initData(heroId, item);

        Debug.Log("-------- item giam dinh: " + item.id);

        return obj;
    }

}
