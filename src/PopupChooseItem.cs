/*
 * Shows a grid of reward choices and, once the player confirms one in a detail popup, reports that
 * choice's creatorType and resKey to the caller and destroys itself. ShowYourSelf builds the popup
 * under the shared popup canvas and calls InitPopup, which first registers how each grid cell
 * binds its RewardModel and only then hands the data to the grid. A cell click goes through
 * PopupViewItemChoose before openCB fires.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Linq;

public class PopupChooseItem : MonoBehaviour
{
	
	public GridPoolGroup gridPool;
	private List<object> lstPoolData = new List<object>();

	private int currIdSelected;
	private int currTypeItemInBox = -1;
	private ItemModel currModel;
	public delegate void openChestCallback(int createType,int idItemSelected);
	public openChestCallback openCB;
	/// <summary>
	/// The cell binder runs for each RewardModel the grid shows; clicks do nothing when no callback
	/// was given, so the popup then works only as a viewer.
	/// </summary>
	public void InitPopup(int idItem,List<RewardModel>  lstReward,  openChestCallback callback=null)
	{
		openCB = callback;

		gridPool.howToUseCellData((UnityEngine.GameObject go, System.Object data)=>{
			ItemRewardController temp = go.GetComponent<ItemRewardController>();
			RewardModel model = (RewardModel)data;
			temp.InitData(model,true);
			temp.onClickCallback((object data1)=>{
				if(callback != null){
					RewardModel model1 = (RewardModel)data1;
					PopupViewItemChoose.ShowYourSelf(model1, (object data2)=>{
						openCB(model1.creatorType, model1.resKey);
						GameObject.Destroy(this.gameObject);
					});
				}
			},model);
		});

		ParseListItem(lstReward);
	}

	/// <summary>
	/// Entries are appended to lstPoolData, which is never cleared, so a second call adds to the
	/// earlier rows; an empty list leaves the adapter unset.
	/// </summary>
	private void ParseListItem(List<RewardModel> lstReward){
		
		if(lstReward.Count>0){
			lstPoolData.AddRange(lstReward.OfType<System.Object>());
			gridPool.setAdapter(lstPoolData);
		}
	}
	// Use this for initialization
	void Start ()
	{
		
	}

	// Update is called once per frame
	void Update ()
	{
	}

	public void CloseClick(){
		this.GetComponent<TweenPopup>().onHide ();
	}

	public static void ShowYourSelf(int idItem,List<RewardModel>  lstReward, openChestCallback callback = null)
	{
		GameObject prefab = Util.createPrefab ("Prefabs/ItemUseScene/PopupChooseItem");
		GameObject popup = GameObject.Instantiate (prefab) as GameObject;
		popup.transform.SetParent (Util.CanvasPopupPanel);
		popup.GetComponent<PopupChooseItem> ().InitPopup(idItem, lstReward,callback);
	}
}
