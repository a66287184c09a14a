/*
 * Shows a popup of the user's items from UserModel.User.dataItem, filtered by class tab, a quality
 * dropdown, an ignore list and an optional "hide equipped" checkbox, then sorted by point.
 * showYourSelf creates the prefab and applies hidden tabs or ignored ids, then initData wires the
 * tab and cell callbacks and opens the starting tab. If items are not loaded yet, opening a tab
 * requests the item list and sell prices from the server, and the list is built when ITEM_LIST
 * arrives in ProcessKEvent; otherwise the list is rebuilt at once. Clicking a cell passes its
 * ItemModel to the caller's callback and hides the popup.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;


public class PopupListItem : GameStateListener
{

    [SerializeField]
    private Transform m_TfTab;
    [SerializeField]
    private Dropdown m_Dropdown;
    [SerializeField]
    private VerticalPoolGroup m_Pool;

    /// <summary>
    /// Tab ids are compared with TabScript.tabId and with ItemModel.classType; TAB_ALL (0) turns
    /// the class filter off in getListItemByClassType.
    /// </summary>
    public const int TAB_ALL = 0;

    public const int TAB_WEAPON = 1;

    public const int TAB_ARMOR = 2;

    public const int TAB_GADGET = 3;

    public Toggle checkBox;
    public Toggle checkbox_orderbyascending;
    /// <summary>
    /// Holds the filtered and sorted models given to the pool; it is cleared and refilled on every
    /// fillData.
    /// </summary>
    private List<object> adapter = new List<object>();
    /// <summary>
    /// Caller's handler, called with the clicked ItemModel before the popup hides. showYourSelf
    /// assigns it after initData, which works because the cell closure reads the field only when a
    /// cell is clicked.
    /// </summary>
    private OnPublicDataCallback onCellClickCB;

    /// <summary>
    /// Id of the tab on show. initData resets it to -1 so that the first tabOnClick is never
    /// skipped as a repeat click.
    /// </summary>
    private int idTabNow;

    /// <summary>
    /// Item ids left out of the list whatever the other filters say.
    /// </summary>
    private List<int> lstIgnoreId = new List<int>();

    /// <summary>
    /// Mirrors the checkbox and the "isHideEquipUsed" PlayerPrefs key; when true, items whose
    /// idHero is above 0 are left out.
    /// </summary>
    private bool isHideEquipUsed = false;

    public void onClose()
    {
        // Hides through the TweenPopup component rather than destroying the object directly.
        GetComponent<TweenPopup>().onHide();
    }

    public void onDropdownChange()
    {
        // Rebuilds the list for the current tab from local data, with no new server request.
        getList();
    }

    private void setHideTab(int[] hideTab)
    {
        // With null or empty input no tab is hidden.
        if (hideTab == null || hideTab.Length <= 0)
        {
            return;
        }

        // Walks the direct children of the tab container. Each child must carry a TabScript, and a
        // child is hidden when its tabId is in the array.
        foreach (Transform trans in m_TfTab)
        {
            TabScript script = trans.GetComponent<TabScript>();
            if (hideTab.Contains(script.tabId))
            {
                trans.gameObject.hideGo();
            }
        }
    }

    private void setIgnoreId(List<int> ignoreId)
    {
        // Cleared before the null check, so a null or empty argument leaves no ids ignored.
        lstIgnoreId.Clear();
        if (ignoreId == null || ignoreId.Count <= 0)
        {
            return;
        }

        lstIgnoreId.AddRange(ignoreId);
    }

    private void initData(int idTabBegin)
    {
        idTabNow = -1;
        foreach (Transform trans in m_TfTab)
        {
            TabScript script = trans.GetComponent<TabScript>();
            script.turnOff();
            script.onClickCallback(tabOnClick);
        }
        // Tells the pool how to bind a cell: the cell data is cast to ItemModel and shown. The
        // click closure captures that model, so the callback gets the cell's own item and not the
        // object passed to the click.
        m_Pool.howToUseCellData((go, data) =>
        {
            ItemModel model = (ItemModel)data;
            ItemInventory item = go.GetComponent<ItemInventory>();
            item.setData(model, true);
            item.onClickCallback(data1 =>
            {
                if (onCellClickCB != null)
                {
                    onCellClickCB(model);
                }
                onClose();
            });
        });
        // The saved checkbox state is restored before the first tab opens, so the first list
        // already follows it.
        SetDefaultCheckBox();
        tabOnClick(idTabBegin);
    }
    private void SetDefaultCheckBox()
    {
        // Any stored value above 0 counts as true; a missing key gives the default 0, which means
        // false.
        this.isHideEquipUsed = PlayerPrefs.GetInt("isHideEquipUsed", 0) > 0 ? true : false;
        if (this.isHideEquipUsed)
        {
            checkBox.isOn = true;

        }
        else
        {
            checkBox.isOn = false;
        }
    }
    public void CheckBoxEvent()
    {
        if (checkBox.isOn)
        {
            this.isHideEquipUsed = true;
        }
        else
        {
            this.isHideEquipUsed = false;
        }
        // Saves the choice so the next popup opens with the same state, then rebuilds the list for
        // the current tab.
        PlayerPrefs.SetInt("isHideEquipUsed", this.isHideEquipUsed ? 1 : 0);
        getList();
    }
    private void tabOnClick(object data)
    {
        // The data is a boxed int, either the start tab from initData or a tab id from a TabScript
        // click.
        int tabIdNext = (int)data;
        // Clicking the tab already shown does nothing, so no list rebuild and no request.
        if (idTabNow == tabIdNext)
        {
            return;
        }
        idTabNow = tabIdNext;

        // Every tab is turned off and only the one whose tabId matches is turned back on.
        foreach (Transform trans in m_TfTab)
        {
            TabScript script = trans.GetComponent<TabScript>();
            script.turnOff();

            if (script.tabId == idTabNow)
            {
                script.turnOn();
            }
        }
        // Items not loaded yet: ITEM_LIST and SELL_ITEM_PRICE go out in one batch, and the list is
        // built later when the ITEM_LIST event reaches ProcessKEvent.
        if (!UserModel.User.getAllItem)
        {
            List<melrano.Action> lstAction = new List<melrano.Action>();
            lstAction.Add(GGHttpRequest.getInstance().genAction(XConstant.ITEM_LIST, null));
            lstAction.Add(GGHttpRequest.getInstance().genAction(XConstant.SELL_ITEM_PRICE, null));
            GGHttpRequest.Http.sendSomeRequest(lstAction);
        }
        else
        {
            // The price refresh is sent once per set flag. The list is built from current data at
            // once, without waiting for the new prices.
            if (UserModel.User.m_isUpdatePriceItem)
            {
                GGHttpRequest.getInstance().getPriceItemList();
                UserModel.User.m_isUpdatePriceItem = false;
            }
            getList();
        }
    }

    private void getList()
    {
        int quality = 0;
        // Dropdown index maps to quality in reverse: index 1 gives quality 5 and index 5 gives
        // quality 1, for example index 2 gives 4. Index 0, or any index not listed, keeps 0, which
        // means every quality.
        switch (m_Dropdown.value)
        {
            case 0:
                quality = 0;
                break;
            case 1:
                quality = 5;
                break;
            case 2:
                quality = 4;
                break;
            case 3:
                quality = 3;
                break;
            case 4:
                quality = 2;
                break;
            case 5:
                quality = 1;
                break;
        }
        // type -1 makes getListItemByClassType filter by quality instead of by pointType.
        List<ItemModel> lstModel = getListItemByClassType(idTabNow, -1, quality);
        fillData(lstModel);
    }

    private void fillData(List<ItemModel> lst)
    {
        this.adapter.Clear();
        List<ItemModel> list = new List<ItemModel>();
        // Sorts a new list by point, ascending when the box is checked and descending otherwise.
        // Filtering happens after sorting, so the order of the kept items holds.
        if (checkbox_orderbyascending.isOn)
        {
            list = lst.OrderBy(o => o.point).ToList();
        }
        else
        {
            list = lst.OrderByDescending(o => o.point).ToList();
        }
        for (int i = 0; i < list.Count; i++)
        {
            if (lstIgnoreId.Contains(list[i].id))
            {
                continue;
            }

            // With the checkbox on, items bound to a hero (idHero above 0) are skipped.
            if (this.isHideEquipUsed)
            {
                if (list[i].idHero > 0)
                {
                    continue;
                }
            }
            this.adapter.Add(list[i]);
        }

        this.m_Pool.setAdapter(this.adapter, true);
    }

    /// <summary>
    /// Filters the user's items in dictionary enumeration order. classType TAB_ALL accepts any
    /// class, any other value must equal model.classType. Then type -2 keeps every item, type -1
    /// keeps items of the given quality (0 keeps all), and any other type must equal pointType.
    /// Example: classType 1, type -1, quality 4 keeps only items with classType 1 and quality 4.
    /// </summary>
    public static List<ItemModel> getListItemByClassType(int classType, int type, int quality)
    {
        List<ItemModel> data = new List<ItemModel>();

        foreach (KeyValuePair<int, ItemModel> pair in UserModel.User.dataItem)
        {
            ItemModel model = pair.Value;

            if (classType == TAB_ALL)
            {
                if (type == -2)
                {
                    data.Add(model);
                }
                else if (type == -1)
                {
                    if (quality == 0)
                    {
                        data.Add(model);
                    }
                    else
                    {
                        if (model.quality == quality)
                        {
                            data.Add(model);
                        }
                    }
                }
                else
                {
                    if (model.pointType == type)
                    {
                        data.Add(model);
                    }
                }
            }
            else
            {
                if (model.classType == classType)
                {
                    if (type == -2)
                    {
                        data.Add(model);
                    }
                    else if (type == -1)
                    {
                        if (quality == 0)
                        {
                            data.Add(model);
                        }
                        else
                        {
                            if (model.quality == quality)
                            {
                                data.Add(model);
                            }
                        }
                    }
                    else
                    {
                        if (model.pointType == type)
                        {
                            data.Add(model);
                        }
                    }
                }
            }
        }

        return data;
    }

    public override void ProcessKEvent(int eventId, byte[] data)
    {
        base.ProcessKEvent(eventId, data);

        // When the item list arrives, the list is rebuilt for the current tab and filters.
        if (eventId == XConstant.ITEM_LIST)
        {
            getList();
        }
        else if (eventId == XConstant.SELL_ITEM_PRICE)
        {
            // The price payload is a flat aLong list of pairs: an even index holds an item id and
            // the next index holds its sell price. For example, [7, 300, 9, 450] gives id 7 a
            // price of 300 and id 9 a price of 450.
            melrano.CommonVector commonVector = GGHttpRequest.parse<melrano.CommonVector>(data);
            List<PriceItemModel> itemPrice = new List<PriceItemModel>();
            for (int i = 0; i < commonVector.aLong.Count; i += 2)
            {
                PriceItemModel model = new PriceItemModel();
                model.id = (int)commonVector.aLong[i];
                model.silverSell = commonVector.aLong[i + 1];
                itemPrice.Add(model);
            }
            // Every owned item is checked against every price entry by id, and each match copies
            // silverSell onto the model. The shown list is not rebuilt here.
            foreach (KeyValuePair<int, ItemModel> pair in UserModel.User.dataItem)
            {
                ItemModel model = pair.Value;
                for (int i = 0; i < itemPrice.Count; i++)
                {
                    if (model.id == itemPrice[i].id)
                    {
                        model.silverSell = itemPrice[i].silverSell;
                    }
                }
            }
        }

    }

    /// <summary>
    /// Creates the popup under the popup canvas. Tabs are hidden before initData, so a hidden start
    /// tab is still selected.
    /// </summary>
    public static void showYourSelf(int idTabBegin = 0, int[] hideTab = null, OnPublicDataCallback onCellClickCallback = null)
    {
        GameObject go = Util.createPrefabWithParent("Prefabs/Scene/Equip/PopupListItem", Util.CanvasPopupPanel);
        PopupListItem script = go.GetComponent<PopupListItem>();
        script.setHideTab(hideTab);
        script.initData(idTabBegin);
        script.onCellClickCB = onCellClickCallback;
    }

    /// <summary>
    /// Variant with an ignore list. It always opens TAB_ALL and hides no tab.
    /// </summary>
    public static void showYourSelf(List<int> ignoreId, OnPublicDataCallback onCellClickCallback = null)
    {
        GameObject go = Util.createPrefabWithParent("Prefabs/Scene/Equip/PopupListItem", Util.CanvasPopupPanel);
        PopupListItem script = go.GetComponent<PopupListItem>();
        script.setIgnoreId(ignoreId);
        script.initData(0);
        script.onCellClickCB = onCellClickCallback;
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
