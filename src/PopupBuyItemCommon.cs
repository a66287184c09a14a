/*
 * Shows a buy or detail popup for one item. Each static ShowYourself overload instantiates the
 * prefab under the popup canvas and calls the matching initData. The Creator overload picks the
 * name, description and icon by the item's runtime type, looking reward types up in GGDataBase by
 * resKey. The ShopItemModel overload can instead list a bundle's contents, parsed from JSON in the
 * item description. BuyClick plays the hide tween, runs the stored callback, then destroys the
 * popup; CloseClick only plays the hide tween.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;
using SimpleJSON;

public class PopupBuyItemCommon : MonoBehaviour {
	[SerializeField]
	Image icon;
	[SerializeField]
	GameObject Objrate;

    [SerializeField]
    private GameObject rewardPanel;

    [SerializeField]
    private Text labelName = null;
	[SerializeField]
	private Text labelDesc = null;
	[SerializeField]
	private Text labelOk = null;
	[SerializeField]
	private Text labelCancle = null;
	[SerializeField]
	private Text lbRate = null;
	[SerializeField]
	private ItemUIScript iconItem = null;

    public HorizontalPoolGroup layoutReward;

	/// <summary>
	/// Runs after the hide tween when Buy is clicked; it may be null.
	/// </summary>
	private OnPublicNoDataCallback buyCallback;
	/// <summary>
	/// Set only by the Creator overload of initData.
	/// </summary>
	private Creator dataItem;


	//warning: không nên dùng chung cho shop. vì bên shop có nhiều loại và reward
	public void initData(Creator mItem, string nameOk, string nameCancle, OnPublicNoDataCallback callback = null){
        dataItem = mItem;

        labelOk.text = nameOk;
		labelCancle.text = nameCancle;
		buyCallback = callback;
		Util.hideGo (Objrate.gameObject);

        // Model types are used directly, and their reward counterparts are resolved to a shallow
        // copy of the database entry with the same resKey. A Creator of none of the listed types
        // leaves the name, description and icon as in the prefab, but the popup is still shown.
        if (mItem is ItemUseModel || mItem is ItemUseReward)
        {
            ItemUseModel item = null;
            if (mItem is ItemUseModel)
            {
                item = (ItemUseModel)mItem;
            }
            else
                item = (ItemUseModel)GGDataBase.getInstanse().getItemUse(mItem.resKey).ShallowCopy();
            // Ids 13 through 17 show a fixed label instead of the item's description.
            if(mItem.id >= 13 && mItem.id <= 17)
            {
                labelDesc.text = "Túi quà";
            }
            else
            {
                labelDesc.text = item.desc;
            }
            iconItem.setItemAllTexture(mItem.creatorType, mItem.resKey);
            labelName.text = item.name;
        }
        else if (mItem is GemModel || mItem is GemReward)
        {
            GemModel gemModel = null;
            if (mItem is GemModel)
            {
                gemModel = (GemModel)mItem;
            }
            else
                gemModel = GGDataBase.getInstanse().getGem(mItem.resKey).ShallowCopy();
            labelDesc.text = gemModel.desc;
            // Gems pass texture type 2 instead of their creatorType.
            iconItem.setItemAllTexture(2, mItem.resKey);
            labelName.text = gemModel.name;
        }
        else if (mItem is StoneModel)
        {
            StoneModel smodel = (StoneModel)mItem;
            labelDesc.text = smodel.desc;
            // Stones also pass their level, which is appended to the shown name.
            iconItem.setStoneAllTexture(smodel.creatorType, smodel.resKey, smodel.level);
            labelName.text = smodel.name + " - cấp " + smodel.level;
        }
        else if (mItem is KungFuModel || mItem is KungfuReward || mItem is KungfuSoulReward)
        {
            KungFuModel modelKungfu = null;
            if (mItem is KungFuModel)
            {
                modelKungfu = (KungFuModel)mItem;
            }
            else
                modelKungfu = (KungFuModel)GGDataBase.getInstanse().getKungFu(mItem.resKey).ShallowCopy();
            labelDesc.text = modelKungfu.desc;
            iconItem.setItemAllTexture(mItem.creatorType, mItem.resKey);
            labelName.text = modelKungfu.name;
        }
        else if (mItem is CoPhuModel || mItem is CophuReward)
        {
            CoPhuModel cophu = null;
            if (mItem is CoPhuModel)
            {
                cophu = (CoPhuModel)mItem;
            }
            else 
                cophu = GGDataBase.getInstanse().getCophu(mItem.resKey).ShallowCopy();
            labelDesc.text = cophu.desc;
            iconItem.setItemAllTexture(mItem.creatorType, mItem.resKey);
            labelName.text = cophu.name;
        }
        else if (mItem is ItemReward)
        {
            ItemModel item = GGDataBase.getInstanse().getItem(mItem.resKey).ShallowCopy();
            // Only this branch shows the rate row: the class icon comes from classType minus one,
            // and the text is point followed by a green +ratePoint.
            Util.showGo(Objrate.gameObject);
            icon.sprite = Util.getSpriteIconByType(item.classType - 1);
            lbRate.text = item.point + UIText.StringColor("+" + item.ratePoint + string.Empty, "green");
            labelDesc.text = item.desc;
            iconItem.setItemAllTexture(mItem.creatorType, mItem.resKey);
            labelName.text = item.name;
        }
        
        //do tween show
        gameObject.GetComponent<TweenPopup>().onShow();
    }

    public void initData(ShopItemModel mItem, string nameOk, string nameCancle, OnPublicNoDataCallback callback = null)
    {
        labelOk.text = nameOk;
        labelCancle.text = nameCancle;
        buyCallback = callback;

        // The rate row, description and reward panel all start hidden; the branches below reveal
        // either the description or the reward panel.
        Util.hideGo(Objrate.gameObject);
        Util.hideGo(labelDesc.gameObject);
        Util.hideGo(rewardPanel);

        List<object> lstReward = new List<object>();
        melrano.CommonVector temp = new melrano.CommonVector();

        // Sets how each pooled cell is bound: its data is cast to RewardModel and shown through
        // ItemRewardController.
        layoutReward.howToUseCellData((GameObject go, object data) =>
        {
            var t = go.GetComponent<ItemRewardController>();
            t.InitData((RewardModel)data, false);
        });

        // Only creatorType 1 items whose database entry has classId 5 or 3 list rewards; every
        // other item shows its description text.
        if(mItem.infoItem.creatorType == 1)
        {
            ItemUseModel iUse = GGDataBase.getInstanse().getItemUse(mItem.infoItem.resKey);
            if (iUse.classId == 5)
            {
                Util.showGo(rewardPanel);

                // For classId 5, desc is JSON whose "item" array holds numbers; for
                // {"item":[4,9]}, 4 and 9 go into temp.aLong and are parsed by
                // RewardModel.parseListReward.
                String mDesc = mItem.desc;
                JSONNode jDesc = JSON.Parse(mDesc);
                JSONArray jItems = jDesc["item"].AsArray;
                for (var i = 0; i < jItems.Count; ++i)
                {
                    temp.aLong.Add(jItems[i].AsInt);
                }
                List<RewardModel> reward = RewardModel.parseListReward(temp.aLong);
                lstReward.AddRange(reward.OfType<object>());
                layoutReward.setAdapter(lstReward);
            }
            else if (iUse.classId == 3)
            {
                Util.showGo(rewardPanel);

                // For classId 3, desc itself is a JSON array, so [4,9] adds 4 and 9 the same way.
                String mDesc = mItem.desc;
                JSONNode jDesc = JSON.Parse(mDesc);
                JSONArray jKungfu = jDesc.AsArray;
                for (var i = 0; i < jKungfu.Count; ++i)
                {
                    temp.aLong.Add(jKungfu[i].AsInt);
                }
                List<RewardModel> reward = RewardModel.parseListReward(temp.aLong);
                lstReward.AddRange(reward.OfType<object>());
                layoutReward.setAdapter(lstReward);
            }
            else
            {
                Util.showGo(labelDesc.gameObject);
                labelDesc.text = mItem.desc;
            }
        }else
        {
            Util.showGo(labelDesc.gameObject);
            labelDesc.text = mItem.desc;
        }

        // The icon and name are set on every path.
        iconItem.setItemAllTexture(mItem.infoItem.creatorType, mItem.infoItem.resKey);
        labelName.text = mItem.name;

        //do tween show
        gameObject.GetComponent<TweenPopup>().onShow();
    }


	public void BuyClick(){
		//show tween close
		gameObject.GetComponent<TweenPopup>().onHide((object data)=>{
			// The callback runs only after the hide tween completes, just before the popup is
			// destroyed.
			if (buyCallback != null)
				buyCallback();

			Destroy(gameObject);
		});
	}

	/// <summary>
	/// Hides through the tween without running the buy callback.
	/// </summary>
	public void CloseClick(){
		//show tween close
		gameObject.GetComponent<TweenPopup>().onHide();
	}

	public static void ShowYourself(Creator mItemInfo, string titleOk="Mua", string titleCancle="Hủy", OnPublicNoDataCallback callback = null)
	{
		GameObject o = Util.createPrefab("Prefabs/Common/PopupBuyItemCommon");
		GameObject go = GameObject.Instantiate(o) as GameObject;
		
		go.transform.SetParent(Util.CanvasPopupPanel);

		go.GetComponent<PopupBuyItemCommon>().initData(mItemInfo, titleOk, titleCancle, callback);
	}

    public static void ShowYourself(ShopItemModel mItemInfo, string titleOk = "Mua", string titleCancle = "Hủy", OnPublicNoDataCallback callback = null)
    {
        GameObject o = Util.createPrefab("Prefabs/Common/PopupBuyItemCommon");
        GameObject go = GameObject.Instantiate(o) as GameObject;

        go.transform.SetParent(Util.CanvasPopupPanel);

        go.GetComponent<PopupBuyItemCommon>().initData(mItemInfo, titleOk, titleCancle, callback);
    }
}
