/*
 * Shows a detail popup for either a GemModel or a KungFuModel. Each of the two static ShowYourself
 * overloads instantiates the same prefab under the popup canvas, fills the UI through the matching
 * initData, and sets currentType to 2 for gems or 8 for kung fu. currentType then steers both
 * button handlers. changeGem either hands the id to a caller-supplied callback or opens
 * PopupListGem. upgradeGem opens the gem or kung fu upgrade popup and forwards
 * upgradeSuccessCallback to it. Both handlers destroy this popup right after opening the next one.
 */
using UnityEngine;
using UnityEngine.UI;


public class PopupGemInfor : GameStateListener
{

    public Text nameGem;

    public Text detailGem;

    public Image iconGem;

    public Image border;

    public Text level;

    public Image iconStart;

    public Text labelStart;

    public GameObject btnChange;

    /// <summary>
    /// Copied into PopupListGem.slotEquip when the list is opened; the kung fu overload always sets
    /// it to 0.
    /// </summary>
    public int slotGem;
    public int id;
    /// <summary>
    /// 2 when built from a GemModel, 8 when built from a KungFuModel; both handlers treat any value
    /// other than 2 as kung fu.
    /// </summary>
    public int currentType;

    /// <summary>
    /// When set, changeGem passes id to it instead of opening the gem list.
    /// </summary>
    private OnPublicDataCallback onChangeClickCB;

    /// <summary>
    /// Not invoked here, only forwarded to the upgrade popup, so callers must assign it before the
    /// upgrade button is pressed.
    /// </summary>
    public System.Action upgradeSuccessCallback;

    public string backScene = "EquipScene";

    public void changeGem()
    {
        if (onChangeClickCB != null)
        {
            onChangeClickCB(id);
        }
        else
        {
            // The list popup receives 3 for gems and 8 otherwise, and is pointed at the same slot
            // this popup was opened for.
            if (currentType == 2)
            {
                GameObject obj = PopupListGem.ShowYourself(3, false);

                PopupListGem script = obj.GetComponent<PopupListGem>();

                script.slotEquip = this.slotGem;
            }
            else
            {
                GameObject obj = PopupListGem.ShowYourself(8, false);

                PopupListGem script = obj.GetComponent<PopupListGem>();

                script.slotEquip = this.slotGem;
            }
        }

        // Destroyed in both cases, whether the callback or the list popup takes over the change.
        Destroy(gameObject);
    }

    public void upgradeGem()
    {
        if (currentType == 2)
        {
            PopupGemUpgrade.ShowYourself(id, upgradeSuccessCallback);

            Destroy(gameObject);
        }
        else
        {
            PopupKungfuUpgrade.ShowYourself(id, upgradeSuccessCallback);
            Destroy(gameObject);
        }

    }

    public void close()
    {
        GetComponent<TweenPopup>().onHide(null);
    }

    public void initData(GemModel mGem)
    {
        nameGem.text = mGem.name;

        detailGem.text = mGem.desc;

        iconGem.sprite = Util.createSpriteGem(mGem.resKey);

        border.sprite = Util.getItemBorder();

        level.text = "Cấp: " + mGem.level;

        iconStart.sprite = Util.getSpriteIconByType(mGem.point_type);

        // Current value followed by the gain to the next level in green, e.g. current 10 and next
        // 15 gives "10" then "+5".
        labelStart.text = mGem.getCurrentPoint() + "<color='#00ff00'>+" + (mGem.getNextPoint()- mGem.getCurrentPoint()) + "</color>";

        // id is what changeGem and upgradeGem pass on, so it must be set before either button is
        // used.
        id = mGem.id;
    }

    public void initData(KungFuModel mKungfu)
    {
        nameGem.text = mKungfu.name;

        detailGem.text = mKungfu.desc;

        iconGem.sprite = Util.createSpriteKungfu(mKungfu.resKey);

        // Unlike the gem path, the border is explicitly shown and chosen by the kung fu type.
        Util.showGo(border.gameObject);

        border.sprite = Util.getItemBorder(mKungfu.type);

        level.text = "Cấp: " + mKungfu.level;

        iconStart.sprite = Util.getSpriteIconByType(mKungfu.point_type);

        // Kung fu shows its current percentage plus its rate, rather than the difference to the
        // next level.
        labelStart.text = mKungfu.getCurrentPoint() + "%<color='#00ff00'> +" + mKungfu.rate + "%</color>";

        id = mKungfu.id;

    }

    // Use this for initialization
    void Start()
    {
        // In InventoryScene the change button is hidden, so changeGem can only be reached from
        // other scenes.
        if (isSameScene("InventoryScene"))
        {
            btnChange.SetActive(false);
        }
        // The show tween starts here, after ShowYourself has already filled the data in the same
        // frame.
        GetComponent<TweenPopup>().onShow(null);
    }

    // Update is called once per frame
    void Update()
    {

    }

    public static GameObject ShowYourself(KungFuModel mKungfu, string scene_back, OnPublicDataCallback onChangeClickCallback = null)
    {
        Object resource = Util.createPrefab("Prefabs/InventoryScene/PopupGemInfo");

        GameObject temp = Instantiate(resource) as GameObject;

        temp.transform.SetParent(Util.CanvasPopupPanel);

        PopupGemInfor script = temp.GetComponent<PopupGemInfor>();

        // initData also sets id, before the type, slot and callback fields below are assigned.
        script.initData(mKungfu);

        script.slotGem = 0;

        script.currentType = 8;

        script.backScene = scene_back;

        script.onChangeClickCB = onChangeClickCallback;

        return temp;
    }

    public static GameObject ShowYourself(GemModel mGem, int slotGem, string scene_back, OnPublicDataCallback onChangeClickCallback = null)
    {
        Object resource = Util.createPrefab("Prefabs/InventoryScene/PopupGemInfo");

        GameObject temp = Instantiate(resource) as GameObject;

        temp.transform.SetParent(Util.CanvasPopupPanel);

        PopupGemInfor script = temp.GetComponent<PopupGemInfor>();

        script.initData(mGem);

        script.slotGem = slotGem;

        script.currentType = 2;

        script.backScene = scene_back;

        script.onChangeClickCB = onChangeClickCallback;

        return temp;

    }

}
