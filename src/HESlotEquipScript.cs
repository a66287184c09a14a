/*
 * Runs one hero's equipment panel. fillData stores the hero and hides all three slot containers.
 * By tab it then fills the item container (tabs 0, 2 and 3 for items, kungfu and cophu), the gem
 * container (tab 1) or the stone container (tab 6). Each child slot gets its index, type, unlock
 * level and this panel's click handlers, then shows its equipped entry or an add button, with a
 * notice mark while unequipped stock remains. Slot clicks open detail or list popups, and a pick
 * from a list popup is reported through the value-change callback and sent to the server as an
 * equip request.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class HESlotEquipScript : MonoBehaviour
{
    [SerializeField]
    private Transform m_TfItem;
    [SerializeField]
    private Transform m_TfGem;
    [SerializeField]
    private Transform m_TfHero_Gem;

    /// <summary>
    /// Set by onValueChangeCallback and invoked with {hero id, chosen id, creator type, slot index}
    /// after the player picks something to equip, just before the server request is sent. If it is
    /// null the notification is skipped.
    /// </summary>
    private OnPublicDataCallback onValueChangeCB;

    /// <summary>
    /// Copied into every slot script on each fill. When it is false, the item slot script ignores
    /// lock and add taps and only opens an info popup on item clicks.
    /// </summary>
    public bool isMe { private get; set; }
    private HeroModel hero;

    /// <summary>
    /// Shared buffer of ids already on the hero. itemEquip and otherEquip rebuild it from scratch
    /// before each list popup, and the same list instance is passed every time.
    /// </summary>
    private List<int> lstIgnoreId = new List<int>();

    public void hideAll()
    {
        Util.hideGo(m_TfItem.gameObject);
        Util.hideGo(m_TfGem.gameObject);
        Util.hideGo(m_TfHero_Gem.gameObject);
    }

    public void onValueChangeCallback(OnPublicDataCallback func)
    {
        onValueChangeCB = func;
    }

    /// <summary>
    /// Any tab id other than 0, 1, 2, 3 or 6 leaves every container hidden, since hideAll runs
    /// first. level is compared against each slot's unlock level. The hero is stored here because
    /// every later click handler reads this.hero, so this must run before any slot is clicked.
    /// </summary>
    public void fillData(HeroModel hero, int tabId, int level)
    {
        this.hero = hero;
        hideAll();
        switch(tabId)
        {
            case 1:
                doSomethingWithGem(hero, level);
                break;
            case 0:
            case 2:
            case 3:
                doSomething(hero, tabId, level);
                break;
            case 6:
                doSomethingWithHeroGem(hero, tabId, level);
                break;
        }
    }

    /// <summary>
    /// Only item-container slots are checked, by their current id, and children without an
    /// ItemEquipScript are skipped. Example: with a list of {5, 9} and slots holding 5, 7 and 9,
    /// the first and third slots show the effect.
    /// </summary>
    public void showUpgradedEffect(List<int> lstItemId)
    {
        Debug.Log("------- List item upgraded:"); Util.PrintList(lstItemId);
        for (int i = 0; i < m_TfItem.childCount; i++) 
        {
            ItemEquipScript script = m_TfItem.GetChild(i).GetComponent<ItemEquipScript>();
            if (script != null) 
            {
                int check = script.id;
                Debug.Log("------- item id check: " + check);
                if (lstItemId.Contains(check))
                {
                    script.showUpgradedEffect();
                }
            }
        }
    }

    /// <summary>
    /// Every gem slot starts locked through showLock. It moves to the add state only when
    /// checkShowAdd finds the level high enough. It is filled only when the hero has a gem at that
    /// index with both id and resKey positive. Slots past hero.listGems.Count stay locked.
    /// LEVEL_UNLOCK_GEM is indexed by slot, so it needs at least as many entries as the container
    /// has children.
    /// </summary>
    private void doSomethingWithGem(HeroModel hero, int level)
    {
        Util.showGo(m_TfGem.gameObject);
        // Điểm hợp lệ để kiểm tra đánh dấu thông báo cho Gem, chỉ hiện thông báo trên 1 số ô gem nhất định
        // dựa vào số gem user đang có không gắn cho hero nào
        int validPoint = 0;
        foreach (KeyValuePair<int, GemModel> each in UserModel.User.dataGem)
        {
            GemModel m = each.Value;
            // Có gắn cho hero thì bỏ qua
            if (m.idHero > 0)
            {
                continue;
            }
            // Đếm số item hợp lệ
            validPoint++;
        }
        Debug.Log("------ Count avail gem: " + validPoint);
        // Bắt đầu tạo item value cho từng slot
        for (int i = 0; i < m_TfGem.childCount; i++) 
        {
            GemEquipScript script = m_TfGem.GetChild(i).GetComponent<GemEquipScript>();
            script.isMe = isMe;
            script.slotIndex = i;
            script.showLock();
            script.onGemClickCallback(onItemClickCallback);
            script.onAddClickCallback(onAddClickCallback);
            script.creatorType = XConstant.GEM_ID;
            script.levelUnlock = XConstant.LEVEL_UNLOCK_GEM[i];
            // Check có hiện được thông tin của item không?
            if (i < hero.listGems.Count)
            {
                GemModel m = hero.listGems[i];
                if (m.id <= 0 || m.resKey <= 0)
                {
                    if (m.id <= 0 && m.resKey <= 0)
                    {
                        // Free gems are handed out to empty unlocked slots in order. With 2
                        // unattached gems and 3 such slots, the first two slots reached get the
                        // mark and the third does not, because validPoint has dropped to 0.
                        if (script.checkShowAdd(level) && validPoint > 0)
                        {
                            script.showMarkNotice();
                            validPoint--;
                        }
                    }
                }
                else
                {
                    script.fillData(m.id, m.resKey, m.level);
                }
            }
        }
    }

    /// <summary>
    /// Stone slots are not set to locked here and get no unlock level. An empty stone slot shows
    /// whatever checkShowAdd decides. A filled one also takes its status from hero.lstStatusStone
    /// at the same index, so that list must be at least as long as listStone.
    /// </summary>
    private void doSomethingWithHeroGem(HeroModel hero, int tabId, int level)
    {
        Util.showGo(m_TfHero_Gem.gameObject);

        // Bắt đầu tạo item value cho từng slot
        for (int i = 0; i < m_TfHero_Gem.childCount; i++)
        {
            StoneHeroEquipScript script = m_TfHero_Gem.GetChild(i).GetComponent<StoneHeroEquipScript>();
            script.isMe = isMe;
            script.slotIndex = i;
            script.creatorType = XConstant.TOKEN_ID;
            script.onGemClickCallback(onItemClickCallback);
            script.onAddClickCallback(onAddClickCallback);
            // Only tab 6 reaches this method, so the switch always takes its single case.
            switch (tabId)
            {
                case 6:
                    if (i < hero.listStone.Count)
                    {
                        StoneModel m = hero.listStone[i];
                        int status = hero.lstStatusStone[i];
                        if (m.id <= 0 || m.resKey <= 0)
                        {
                            Debug.Log("STATUS : " + m.id + "|" + m.resKey);
                            script.checkShowAdd(level);
                        }
                        else
                        {
                            script.fillData(m.id, m.resKey, m.level, status);
                        }
                    }
                    break;
            }
        }
    }
    /// <summary>
    /// Three free counts are taken up front, one per category, though the slot loop only uses the
    /// one matching tabId. Each empty unlocked slot spends one from its own category's count.
    /// </summary>
    private void doSomething(HeroModel hero, int tabId, int level)
    {
        Util.showGo(m_TfItem.gameObject);
        // Điểm hợp lệ để kiểm tra đánh dấu thông báo cho item, chỉ hiện thông báo trên 1 số ô item nhất định
        // dựa vào số item user đang có không gắn cho hero nào
        int validPoint = 0;
        foreach (KeyValuePair<int, ItemModel> each in UserModel.User.dataItem)
        {
            ItemModel m = each.Value;
            // Có gắn cho hero thì bỏ qua
            if (m.idHero > 0)
            {
                continue;
            }
            // Đếm số item hợp lệ
            validPoint++;
        }

        // Điểm hợp lệ để kiểm tra đánh dấu thông báo cho kungfu, chỉ hiện thông báo trên 1 số ô kungfu nhất định
        // dựa vào số kungfu user đang có không gắn cho hero nào
        int validPointOfKungFu = 0;
        foreach (KeyValuePair<int, KungFuModel> each in UserModel.User.dataKungfu)
        {
            KungFuModel m = each.Value;
            // Có gắn cho hero thì bỏ qua
            if (m.idHero > 0)
            {
                continue;
            }
            // Đếm số item hợp lệ
            validPointOfKungFu++;
        }

        // Điểm hợp lệ để kiểm tra đánh dấu thông báo cho cophu, chỉ hiện thông báo trên 1 số ô item nhất định
        // dựa vào số cophu user đang có không gắn cho hero nào
        int validPointOfCophu = 0;
        foreach (KeyValuePair<int, CoPhuModel> each in UserModel.User.dataCophu)
        {
            CoPhuModel m = each.Value;
            // Có gắn cho hero thì bỏ qua
            if (m.idHero > 0)
            {
                continue;
            }
            // Đếm số item cophu hợp lệ
            validPointOfCophu++;
        }

        // Bắt đầu tạo item value cho từng slot
        for (int i = 0; i < m_TfItem.childCount; i++)
        {
            // Each child is reset to locked and rewired on every fill, so contents from an earlier
            // fill are cleared before the tab's case runs.
            ItemEquipScript script = m_TfItem.GetChild(i).GetComponent<ItemEquipScript>();
            script.isMe = isMe;
            script.slotIndex = i;
            script.showLock();
            script.onItemClickCallback(onItemClickCallback);
            script.onAddClickCallback(onAddClickCallback);
            // Tab 6, or any other value, leaves the slot locked. The chosen case also fixes
            // creatorType, which later decides which handler the slot's clicks are routed to.
            switch (tabId)
            {
                case 0:
                    script.creatorType = XConstant.ITEM_TYPE_ID;
                    script.levelUnlock = XConstant.LEVEL_UNLOCK_ITEM[i];
                    // Check có hiện được thông tin của item không?
                    if (i < hero.listItems.Count)
                    {
                        ItemModel m = hero.listItems[i];
                        if (m.id <= 0 || m.resKey <= 0)
                        {
                            if (script.checkShowAdd(level) && validPoint > 0)
                            {
                                script.showMarkNotice();
                                validPoint--;
                            }
                        }
                        else
                        {
                            // setFlowing runs only for filled item slots. The slot's own Update
                            // keeps refreshing it while the item's timeExp is above zero.
                            script.fillData(m.id, m.resKey, m.quality, m.level);
                            script.setFlowing(m);
                        }
                    }
                    break;
                case 2:
                    script.creatorType = XConstant.KUNGFU_ID;
                    script.levelUnlock = XConstant.LEVEL_UNLOCK_KUNGFU[i];
                    // Check có hiện được thông tin của kungfu không?
                    if (i < hero.listKungfu.Count)
                    {
                        KungFuModel m = hero.listKungfu[i];
                        if (m.id <= 0 && m.resKey <= 0)
                        {
                            if (script.checkShowAdd(level) && validPointOfKungFu > 0)
                            {
                                script.showMarkNotice();
                                validPointOfKungFu--;
                            }
                        }
                        else
                        {
                            script.fillData(m.id, m.resKey, m.type, m.level);
                        }
                    }
                    break;
                case 3:
                    script.creatorType = XConstant.COPHU_ID;
                    script.levelUnlock = XConstant.LEVEL_UNLOCK_COPHU[i];
                    // Check có hiện được thông tin của cophu không?
                    if (i < hero.listCophu.Count)
                    {
                        CoPhuModel m = hero.listCophu[i];
                        if (m.id <= 0 && m.resKey <= 0)
                        {
                            if (script.checkShowAdd(level) && validPointOfCophu > 0)
                            {
                                script.showMarkNotice();
                                validPointOfCophu--;
                            }
                        }
                        else
                        {
                            script.fillData(m.id, m.resKey, m.level, m.level);
                        }
                    }
                    break;
                case 6:
                    break;
            }
        }
    }

    /// <summary>
    /// The payload comes from a slot's add button as {creatorType, slotIndex}. Items go to the item
    /// list popup, while gems, cophu and kungfu share the generic list popup. Stones only log, and
    /// an unknown type does nothing. The cast throws if data is not an int array.
    /// </summary>
    private void onAddClickCallback(object data)
    {
        int[] m = (int[])data;
        int creatorType = m[0];
        int slotIndex = m[1];
        switch (creatorType)
        {
            case XConstant.ITEM_TYPE_ID:
                itemEquip(creatorType, slotIndex);
                break;
            case XConstant.GEM_ID:
            case XConstant.COPHU_ID:
            case XConstant.KUNGFU_ID:
                otherEquip(creatorType, slotIndex);
                break;
            case XConstant.TOKEN_ID:
                Debug.Log("CLICK STONE");
                break;
        }
    }

    /// <summary>
    /// The payload order here differs from the add button: {key, creatorType, slotIndex}. Each
    /// branch looks up the clicked entry and opens its detail popup. The popup's delegates either
    /// restart equipping for the same slot or call hero.getFullInfo to refresh the hero.
    /// </summary>
    private void onItemClickCallback(object data)
    {
        int[] m = (int[])data;
        int creatorType = m[1];
        int key = m[0];
        int slotIndex = m[2];
        Debug.Log("create Type: " + creatorType);
        switch (creatorType)
        {
            case XConstant.ITEM_TYPE_ID:
                ItemModel itemModel = UserModel.User.getItem(key);
                // The first delegate leads to itemEquip for the same slot, and the second to
                // refreshing the hero.
                PopupUpItem.showYourSelf(hero.id, itemModel, new OnPublicDataCallback(delegate (object data1)
                {
                    itemEquip(creatorType, slotIndex);
                }), new OnPublicDataCallback(delegate (object data1)
                {
                    hero.getFullInfo();
                }));
                break;
            case XConstant.KUNGFU_ID:
                KungFuModel kungfuModel = UserModel.User.getKungFu(key);
                GameObject obj = PopupGemInfor.ShowYourself(kungfuModel, "EquipScene", delegate (object data1)
                {
                    otherEquip(creatorType, slotIndex);
                });
                // Unlike the item and cophu branches, the upgrade hook is set on the returned
                // popup object rather than passed in.
                obj.GetComponent<PopupGemInfor>().upgradeSuccessCallback = delegate ()
                {
                    Debug.Log("-------- Kungfu - Hero update request");
                    hero.getFullInfo();
                };
                break;
            case XConstant.COPHU_ID:
                CoPhuModel cophuModel = UserModel.User.getCophu(key);
                // The delegate order is reversed compared with the item popup: the first refreshes
                // the hero, and the second starts equipping.
                PopupCophuInfo.showYourSelf(cophuModel, new OnPublicDataCallback(delegate (object data1)
                {
                    hero.getFullInfo();
                }), new OnPublicDataCallback(delegate (object data2)
                {
                    otherEquip(creatorType, slotIndex);
                }));
                break;
            case XConstant.GEM_ID:
                GemModel gemModel = UserModel.User.getGem(key);
                GameObject obj2 = PopupGemInfor.ShowYourself(gemModel, 0, "EquipScene", delegate (object data1)
                {
                    otherEquip(creatorType, slotIndex);
                });
                obj2.GetComponent<PopupGemInfor>().upgradeSuccessCallback = delegate ()
                {
                    Debug.Log("-------- Gem - Hero update request");
                    hero.getFullInfo();
                };
                break;
            case XConstant.TOKEN_ID:
                Debug.Log("STONE CLICK: " + key);
                // Stones are looked up on the hero by slot index, not by key, and their status
                // comes from the parallel lstStatusStone list. The popup's completion delegate
                // does nothing.
                StoneModel token = hero.listStone[slotIndex];
                int status = hero.lstStatusStone[slotIndex];
                Debug.Log("STONE CLICK: " + token.numbStone + "|" + token.level);
                PopupStoneUpgradeScript.ShowYourself(hero,token,slotIndex,status, "EquipScene", delegate (object data1){});
                break;
        }
    }

    /// <summary>
    /// Collects the ids of every item already on the hero, skipping entries with an id of 0 or
    /// less, so the list popup can leave them out. On a pick it notifies onValueChangeCB and sends
    /// the equip request for the captured type and slot. Here the pick arrives as an ItemModel,
    /// while otherEquip receives a plain int.
    /// </summary>
    private void itemEquip(int creatorType, int slotIndex)
    {
        // Thứ nhất ta phải check một lần những item đang có trong hero
        // Để cho loại bỏ ra khỏi list
        lstIgnoreId.Clear();
        for (int i = 0; i < hero.listItems.Count; i++)
        {
            int idItem = hero.listItems[i].id;
            if (idItem > 0)
            {
                lstIgnoreId.Add(idItem);
            }
        }
        // Gọi popup list item
        PopupListItem.showYourSelf(lstIgnoreId, new OnPublicDataCallback(delegate (object data1)
        {
            int idItem = (int)((ItemModel)data1).id;
            if (onValueChangeCB != null)
            {
                onValueChangeCB(new int[] { hero.id, idItem, creatorType, slotIndex });
            }
            GGHttpRequest.Http.sendEquipItem(creatorType, hero.id, idItem, slotIndex);
        }));
    }

    /// <summary>
    /// Same flow as itemEquip for kungfu, gems and cophu. The ignore list is built only from the
    /// hero list matching creatorType, and it stays empty for any other type.
    /// </summary>
    private void otherEquip(int creatorType, int slotIndex)
    {
        lstIgnoreId.Clear();
        if (creatorType == XConstant.KUNGFU_ID)
        {
            for (int i = 0; i < hero.listKungfu.Count; i++)
            {
                int idItem = hero.listKungfu[i].id;
                if (idItem > 0)
                {
                    lstIgnoreId.Add(idItem);
                }
            }
        }
        else if (creatorType == XConstant.GEM_ID)
        {
            for (int i = 0; i < hero.listGems.Count; i++)
            {
                int idItem = hero.listGems[i].id;
                if (idItem > 0)
                {
                    lstIgnoreId.Add(idItem);
                }
            }
        }
        else if (creatorType == XConstant.COPHU_ID)
        {
            for (int i = 0; i < hero.listCophu.Count; i++)
            {
                int idItem = hero.listCophu[i].id;
                if (idItem > 0)
                {
                    lstIgnoreId.Add(idItem);
                }
            }
        }
        PopupListGem.ShowYourSelf(creatorType, lstIgnoreId, new OnPublicDataCallback(delegate (object data1)
        {
            // The list popup hands back the chosen id directly as a boxed int.
            int idGem = (int)data1;
            if (onValueChangeCB != null)
            {
                onValueChangeCB(new int[] { hero.id, idGem, creatorType, slotIndex });
            }
            GGHttpRequest.Http.sendEquipItem(creatorType, hero.id, idGem, slotIndex);
        }));
    }

    void Start()
    {

    }
    void Update()
    {
    }
}
