/*
 * Lets the player spend one of three hero experience potions, once or ten times, from a popup.
 * fillData records the hero and potion index and shows that potion's name, description, owned
 * count and icon. Each confirm button opens a confirmation dialog, and only its accept handler
 * calls upgradeX1 or upgradeX10, which sends the request for the same potion and then destroys the
 * popup.
 */
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Popup for using one of three hero experience potions; currentItemExp 0, 1 or 2 selects which
/// potion.
/// </summary>
public class PopupExpInfo : GameStateListener
{

    public Text title;
    public Text desc;
    public Text number;
    private int IdHero = 0;
    public Image bgr_item;
    int currentItemExp = 0;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void clickClose()
    {
        // Closing only destroys the popup and sends no request.
        Destroy(gameObject);
    }

    public void clickUpgradeX1Confirm()
    {
        // Nothing is sent until the player accepts; the cancel handler passed is null.
        PopupConfirm.showYourSelf( "Dùng đan tăng kinh nghiệm tướng. Bạn có chắc chắn không?", "Đồng ý", "Hủy", delegate (object a)
        {
           upgradeX1();
        }, null);
    }
    public void clickUpgradeX10Confirm()
    {
        PopupConfirm.showYourSelf("Dùng X10 đan tăng kinh nghiệm tướng. Bạn có chắc chắn không?", "Đồng ý", "Hủy", delegate (object a)
        {
            upgradeX10();
        }, null);
    }

    /// <summary>
    /// Any other currentItemExp sends no request, but the popup still closes.
    /// </summary>
    public void upgradeX1()
    {
        if(currentItemExp == 0)
        {
            // The potion index maps to an item id: 0 to INT_ID_ITEM_1, 1 to INT_ID_ITEM_2, 2 to
            // INT_ID_ITEM_3.
            GGHttpRequest.getInstance().UseExpX1(IdHero,(int)XConstant.CONST_ID_ITEM.INT_ID_ITEM_1);
        }else if(currentItemExp == 1)
        {
            GGHttpRequest.getInstance().UseExpX1(IdHero, (int)XConstant.CONST_ID_ITEM.INT_ID_ITEM_2);
        }
        else if (currentItemExp == 2)
        {
            GGHttpRequest.getInstance().UseExpX1(IdHero, (int)XConstant.CONST_ID_ITEM.INT_ID_ITEM_3);
        }

        // The popup is destroyed right after the request is sent, without waiting for a reply, so
        // its shown count is never refreshed.
        Destroy(gameObject);
       
    }

    public void upgradeX10()
    {
        if (currentItemExp == 0)
        {
            // Same index-to-item mapping as upgradeX1; only the request method differs.
            GGHttpRequest.getInstance().UseExpX10(IdHero, (int)XConstant.CONST_ID_ITEM.INT_ID_ITEM_1);
        }else if(currentItemExp == 1)
        {
            GGHttpRequest.getInstance().UseExpX10(IdHero, (int)XConstant.CONST_ID_ITEM.INT_ID_ITEM_2);
        }
        else if (currentItemExp == 2)
        {
            GGHttpRequest.getInstance().UseExpX10(IdHero, (int)XConstant.CONST_ID_ITEM.INT_ID_ITEM_3);

        }

        Destroy(gameObject);

    }

    /// <summary>
    /// fillData must run before either upgrade button, since the requests use IdHero and
    /// currentItemExp set here.
    /// </summary>
    public void fillData(int currentItemExps,int idHero)
    {
        currentItemExp = currentItemExps;
        IdHero = idHero;

        // For any other index the texts and icon keep whatever they already showed, while the
        // index and hero id are still stored above.
        if (currentItemExp == 0)
        {
            ItemUseModel m = UserModel.getInstance().getItemUse((int)XConstant.CONST_ID_ITEM.INT_ID_ITEM_1);
            title.text = m.name;
            desc.text = m.desc;
            // The count is turned into text by concatenation, so a count of 5 shows "5".
            number.text = "" + m.count;
            bgr_item.sprite = Util.createSprite("Images/Scene/Item_Hero/exp_lvl1");

        }else if(currentItemExp == 1)
        {
            ItemUseModel m = UserModel.getInstance().getItemUse((int)XConstant.CONST_ID_ITEM.INT_ID_ITEM_2);
            title.text = m.name;
            desc.text = m.desc;
            number.text = "" + m.count;
            bgr_item.sprite = Util.createSprite("Images/Scene/Item_Hero/exp_lvl2");


        }
        else if (currentItemExp == 2)
        {
            ItemUseModel m = UserModel.getInstance().getItemUse((int)XConstant.CONST_ID_ITEM.INT_ID_ITEM_3);
            title.text = m.name;
            desc.text = m.desc;
            number.text = "" + m.count;
            bgr_item.sprite = Util.createSprite("Images/Scene/Item_Hero/exp_lvl3");

        }
    }
}
