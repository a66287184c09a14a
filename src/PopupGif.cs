/*
 * Builds reward popups and fills a parent transform with one reward cell per RewardModel. The
 * static ShowYourself and ShowYouself methods each instantiate a prefab under the shared popup
 * canvas and pass bonus data to a fillData overload. fillData turns the data into RewardModel
 * lists, and show or show2 turn those into cells. show uses the ItemGif prefab and show2 uses the
 * common ItemReward prefab. Closing goes through close, which tweens the popup out, runs callBack
 * and then destroys it; onClick instead destroys it at once.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using melrano;
using weldarel;

public class PopupGif : MonoBehaviour
{
	public Transform parent;
	public Text title;
	public CallFunc callBack;
	float posY;
	public OnPublicDataCallback onClickCallback ;
	int data ;
	int height = 145 ;
	/// <summary>
	/// callBack runs only after the hide tween completes, and the popup is destroyed in that same
	/// completion handler.
	/// </summary>
	public void close ()
	{
		GetComponent<TweenPopup> ().onHide ((data)=>{
			if(callBack!=null){
				callBack.execute ();
			}
			Destroy(gameObject);
		});
	}

	/// <summary>
	/// Used by the confirm variant: it passes the stored sId to onClickCallback and destroys the
	/// popup without the hide tween or callBack; with no callback set the click does nothing.
	/// </summary>
	public void onClick(){
		if (onClickCallback != null) {
			onClickCallback (data);
			Destroy (gameObject);
		}
	}

	/// <summary>
	/// Both factories reset localScale to one after parenting, so cells keep their prefab size
	/// whatever the parent's scale.
	/// </summary>
	public static ItemGif  CreateItemReward(Transform parent){
		GameObject prefab = Util.createPrefab ("Prefabs/ItemUseScene/ItemGif");
		GameObject popup = GameObject.Instantiate (prefab) as GameObject;
		popup.transform.SetParent (parent);
		popup.transform.localScale = Vector2.one;
		ItemGif temp = popup.GetComponent <ItemGif>();
		return temp;
	}

	public static ItemRewardController  CreateItemReward2(Transform parent){
		GameObject prefab = Util.createPrefab ("Prefabs/Common/ItemReward");
		GameObject popup = GameObject.Instantiate (prefab) as GameObject;
		popup.transform.SetParent (parent);
		popup.transform.localScale = Vector2.one;
		ItemRewardController temp = popup.GetComponent <ItemRewardController>();
		return temp;
	}
	public static void ShowYourself(ListBonusProto bonus,bool review = true,CallFunc callback=null)
	{
		GameObject prefab = Util.createPrefab ("Prefabs/ItemUseScene/PopupGif");
		GameObject popup = GameObject.Instantiate (prefab) as GameObject;
		popup.transform.SetParent(Util.CanvasPopupPanel);
		PopupGif gif = popup.GetComponent <PopupGif>();
		gif.fillData (bonus,review);
		if (callback != null) {
			gif.callBack = callback;
		}
	}
	public static void ShowYourself(CommonVector bonus,bool review = true,CallFunc callback=null)
	{
		GameObject prefab = Util.createPrefab ("Prefabs/ItemUseScene/PopupGif");
		GameObject popup = GameObject.Instantiate (prefab) as GameObject;
		popup.transform.SetParent(Util.CanvasPopupPanel);
		PopupGif gif = popup.GetComponent <PopupGif>();
		gif.fillData (bonus,review);
		if (callback != null) {
			gif.callBack = callback;
		}
	}


	/// <summary>
	/// Uses the confirm prefab and stores sId in data so onClick can return it; the price and
	/// remaining-count parameters are not read here.
	/// </summary>
	public static void ShowYouself(int sId,int imgprice ,int numberPrice, int numberIteamRemain,CommonVector bonus,bool review = true,CallFunc callback=null,OnPublicDataCallback Callback=null)
	{
		GameObject prefab = Util.createPrefab ("Prefabs/ItemUseScene/PopupGifConfirm");
		GameObject popup = GameObject.Instantiate (prefab) as GameObject;
		popup.transform.SetParent(Util.CanvasPopupPanel);
		PopupGif gif = popup.GetComponent <PopupGif>();
		gif.fillData (bonus,review);
		gif.data = sId;
		if (callback != null) {
			gif.callBack = callback;
		}
		if(Callback !=null){
			gif.onClickCallback = Callback;
		}
	}

	/// <summary>
	/// Clears the parent before filling it. Indexing by i works because Destroy only takes effect
	/// at frame end, so childCount and the child order do not change during the loop.
	/// </summary>
	public static void initGift(List<RewardModel> listReward, Transform parent, string name = "")
	{
		if (parent.childCount > 0) {
			for (int i = 0; i < parent.childCount; i++) {
				Destroy (parent.GetChild (i).gameObject);
			}
		}
		PopupGif.show (listReward, parent);
	}

	public static void initGift2(List<RewardModel> listReward, Transform parent, string name = "")
	{
		if (parent.childCount > 0) {
			for (int i = 0; i < parent.childCount; i++) {
				Destroy (parent.GetChild (i).gameObject);
			}
		}
		PopupGif.show2 (listReward, parent);
	}

	public static void ShowYourself(List<RewardModel> lstReward,CallFunc callback=null)
	{
		GameObject prefab = Util.createPrefab ("Prefabs/ItemUseScene/PopupGif");
		GameObject popup = GameObject.Instantiate (prefab) as GameObject;
		popup.transform.SetParent (Util.CanvasPopupPanel);
		PopupGif gif = popup.GetComponent <PopupGif>();
		gif.fillData (lstReward);
		if (callback != null) {
			gif.callBack = callback;
		}
	}

	public void fillData(List<RewardModel> lstReward){
		show (lstReward, parent);
	}

	/// <summary>
	/// Each bonus entry is parsed on its own and appended to the same parent, so three entries with
	/// two details each give six ItemReward cells in order.
	/// </summary>
	public void fillData(ListBonusProto bonus,bool review){
		title.text = bonus.title;
		for (int i = 0; i < bonus.aBonus.Count; i++) {
			List<RewardModel> list = RewardModel.parseListReward(bonus.aBonus[i].aDetail,review);
			PopupGif.show2 (list, parent);
		}
	}

	/// <summary>
	/// The title changes only when aString has an entry; otherwise the prefab's text stays.
	/// </summary>
	public void fillData(CommonVector common,bool review){
		List<RewardModel> list = RewardModel.parseListReward (common.aLong,review);
		if (common.aString.Count > 0) {
			title.text = common.aString [0];
		}
		PopupGif.show (list, parent);
	}


	/// <summary>
	/// Cells are created in list order; an empty list adds nothing.
	/// </summary>
	public static void show(List<RewardModel> listReward, Transform parent)
	{
		for ( int i = 0 ;i < listReward.Count ; i ++) {
			RewardModel m = listReward [i];
			ItemGif temp = PopupGif.CreateItemReward (parent);
			temp.InitData (m);
		}
	}
	public static void show2(List<RewardModel> listReward, Transform parent)
	{
		for ( int i = 0 ;i < listReward.Count ; i ++) {
			RewardModel m = listReward [i];
			ItemRewardController temp = PopupGif.CreateItemReward2 (parent);
			temp.InitData (m);
		}
	}

	void Awake ()
	{
	}

	void Start ()
	{
	}

	void Update ()
	{
	}
}
