/*
 * Shop entry holding price fields and a RewardModel that describes what is sold. The three
 * constant groups reuse the same small numbers, so a value means something only against the field
 * it is compared with: price_type, class_id or shop_type.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using SimpleJSON;
using melrano;

public class ShopItemModel
{
    public const int PRICE_TYPE_GOLD = 1;
    public const int PRICE_TYPE_TROPHY = 2;

    public const int ITEM_USE = 1;// item message
    public const int ITEM_GEM = 2;
    public const int ITEM_HOP_QUA = 3;
    public const int ITEM_TUI_TRANGBI = 4;
    public const int ITEM_BAO_VIP = 5;
    public const int ITEM_KM = 6;
    public const int SHOP_VANG = 1;
    public const int SHOP_SAO = 2;
    public const int SHOP_VIP = 3;
    public int shopId;
    public int real_price;
    public CommonVector commDescItemKm;
    public long price;
    public int price_type;
    public int item_id;
    public int class_id;
    public int shop_type;
    public RewardModel infoItem = new RewardModel();
    public RewardModel reward;
    public long priceSaleOff;
    public int numbCanBuy;
    public int priceIncrease;
    public string name;
    public string desc;    
    public ShopItemModel() { }
    /// <summary>
    /// Copies the price and purchase-limit fields and shares the same infoItem object. name and
    /// desc are looked up again from infoItem's creatorType, resKey and typeMaterial, not copied.
    /// shopId, real_price, class_id, shop_type, commDescItemKm and reward are not copied and keep
    /// their defaults.
    /// </summary>
    public ShopItemModel(ShopItemModel mItem)
    {
        this.item_id = mItem.item_id;
        this.price_type = mItem.price_type;
        this.price = mItem.price;
        this.priceSaleOff = mItem.priceSaleOff;
        this.priceIncrease = mItem.priceIncrease;
        this.numbCanBuy = mItem.numbCanBuy;
        this.infoItem = mItem.infoItem;
        this.name = RewardModel.ParseNameReward(mItem.infoItem.creatorType, mItem.infoItem.resKey, mItem.infoItem.typeMaterial);
        this.desc = RewardModel.ParseDescReward(mItem.infoItem.creatorType, mItem.infoItem.resKey,mItem.infoItem.typeMaterial);
    }
}
