/*
 * Runs a popup where the player picks a horse and spends item 95 to have the server take back that
 * horse's points. selectSender opens PopupListHorse directly, or requests the horse list when it
 * is not cached and opens the picker from the GET_LIST_HORSE reply. Either way the id goes to
 * UserModel.currentThuHoiNguaId, and initSender shows the horse and requests a reward preview.
 * STATUS_THUHOI_NGUA_RESULT fills the preview row under m_TfBonus. THUHOI_NGUA_RESULT updates the
 * item count, clears the selection and shows the returned rewards.
 */
using UnityEngine;
using UnityEngine.UI;
using melrano;
using System.Collections.Generic;

public class PopupThuHoiNguaScript : GameStateListener {
	
	public GameObject empty1;
	public GameObject herobj1;
	public Text labelDesc;
	public Text labelItemName;
	public Text labelQtyItem;
	public Image imgItem;
	public Image iconNgua;
    public Text nameAndBac;
	public Text Txt_Lvl;
	/// <summary>
	/// Set only while the horse list is being fetched; selectSender, tayDiem and onClose return at
	/// once while it holds.
	/// </summary>
	private bool blockView;
	private bool isSender;
	
	private bool isReceiver;
	/// <summary>
	/// Parent of the reward preview slots, filled by initPhanthuong and hidden after a successful
	/// recall.
	/// </summary>
	[SerializeField]
	private Transform m_TfBonus;
	private ItemUseModel itmChuyenNgua;
	
	public void selectSender(){
		if(blockView)
			return;
		isSender = true;
		isReceiver = false;
		if(!UserModel.getInstance().getAllHorse){
			blockView = true;
			GGHttpRequest.getInstance().GetListHorse();
		}else{
			List<int> data = new List<int>();
            // Unlike the hero popups, the horse picker is given an empty ignore list.
            PopupListHorse.showYourSelf(data, (object data1) =>
            {
                HorseModel itm = (HorseModel)data1;
                UserModel.getInstance().currentThuHoiNguaId = itm.id;
                initSender();
            });
        }
    }
	
	public void initSender()
	{
		Util.hideGo(empty1);
		Util.showGo(herobj1);

		iconNgua.sprite = Util.getSpriteHorseCard(UserModel.getInstance().currentThuHoiNguaId);
		HorseModel itm = UserModel.getInstance().getHorse(UserModel.getInstance().currentThuHoiNguaId);
		// A star count above 0 is appended in green, so a horse with star 2 shows its name
		// followed by "+2".
		if (itm.star > 0) {
			nameAndBac.text = itm.name + " "+ UIText.StringColor("+"+itm.star,"green");
		} else {
			nameAndBac.text = itm.name ;
		}
		Txt_Lvl.text="Cấp độ: " + itm.level;
		// Each pick requests a preview, which returns as STATUS_THUHOI_NGUA_RESULT and fills the
		// reward row.
		GGHttpRequest.getInstance().statusThuNgua(UserModel.getInstance().currentThuHoiNguaId);
	}
	
	public void closePopup(){
		
		Destroy(gameObject);
	}
	public void tayDiem(){
		if(blockView)
			return;
		// An id of 0 means no horse is chosen; initData and a successful recall set it.
		if(UserModel.getInstance().currentThuHoiNguaId!=0){
			
			PopupConfirm.showYourSelf("Thu hồi điểm ngựa sẽ mất thẻ thu hồi. Bạn có chắc chắn không?",
			                          "Đồng ý","Hủy",
			                          (object data)=>{
				sendData();
			});
		}else{
			Toast.show("Bạn phải chọn ngựa",1.5f);
		}
		
	}
	
	public void sendData(){
		if(itmChuyenNgua.count>0){
			GGHttpRequest.getInstance().thuNgua(UserModel.getInstance().currentThuHoiNguaId);
		}else{
			Toast.show("Bạn đã hết vật phẩm để thu hồi điểm ngựa!",1.5f);
		}
		
	}
	
	public void onClose(){
		if(blockView)
			return;
		LoadScene("ItemUseScene", false);
	}

	/// <summary>
	/// Pools reward slots like the other popups: hide all children, reuse inactive ones in order,
	/// and create an ItemReward prefab only when no hidden child is left.
	/// </summary>
	public void initPhanthuong(List<RewardModel> m_LstRewardModel)
	{
		foreach (Transform child in m_TfBonus) {
			Util.hideGo(child.gameObject);
		}
		foreach (RewardModel key in m_LstRewardModel) {
			GameObject obj = null;
			foreach (Transform child in m_TfBonus) {
				if (!child.gameObject.activeSelf) {
					obj = child.gameObject;
					break;
				}
			}
			
			if (obj == null) {
				obj = Util.createPrefabWithParent("Prefabs/Common/ItemReward", m_TfBonus);
			}
			Util.showGo(obj);
			ItemRewardController itmCtrl = obj.GetComponent<ItemRewardController>();
			itmCtrl.InitData(key, false);
		}
	}
	
	public override void ProcessKEvent(int actionId, byte[] data)
	{
		base.ProcessKEvent(actionId, data);
		if (actionId == XConstant.HERO_NEW_TRANSMIT_POWER_STATUS)
		{
			CommonVector res = GGHttpRequest.parse<CommonVector>(data);
			
		}
		else if (actionId == XConstant.THUHOI_NGUA_RESULT)
        {
			CommonVector res = GGHttpRequest.parse<CommonVector>(data);
			UserModel.getInstance().getAllItemUse = false;
			// aLong[0] is the remaining item count. It is removed before the vector goes to
			// PopupGif so only reward entries remain: [3, a, b] puts 3 on the label and passes [a,
			// b].
			int qty1 = (int)res.aLong[0];
			itmChuyenNgua.count = qty1;
			Util.showGo(empty1);
			Util.hideGo(herobj1);
			setQtyItem(itmChuyenNgua.count);
			UserModel.getInstance().currentThuHoiNguaId = 0;
			blockView = false;

			res.aLong.RemoveAt(0);
			PopupGif.ShowYourself(res,false,null);
			Toast.show("Thu hồi điểm ngựa thành công, bạn hãy vào danh sách ngựa để cộng lại điểm!", 1.5f);
			foreach (Transform child in m_TfBonus) {
				Util.hideGo(child.gameObject);
			}
			// Marks the horse cache stale, so the next selectSender requests the list again
			// instead of opening the picker on old data.
			UserModel.getInstance().getAllHorse = false;
		}
		else if (actionId == XConstant.STATUS_THUHOI_NGUA_RESULT)
        {
			CommonVector res = GGHttpRequest.parse<CommonVector>(data);
			
			// The full aLong vector is read as the preview reward list.
			List<RewardModel> m_List = RewardModel.parseListReward(res.aLong, true);
			
			initPhanthuong(m_List);
			blockView = false;
		}else if (actionId == XConstant.GET_LIST_HORSE)
		{
			// Opens the picker on any GET_LIST_HORSE reply and clears blockView, which
			// selectSender set before the request.
			blockView = false;
			isSender = true;
			isReceiver = false;
            List<int> data1 = new List<int>();
            PopupListHorse.showYourSelf(data1, (object data2) =>
                {
					HorseModel itm = (HorseModel)data2;
					UserModel.getInstance().currentThuHoiNguaId = itm.id;
					initSender();
				});

		}
		
	}
	public void setQtyItem(int qty){
		labelQtyItem.text = string.Empty + qty;
	}
	void Start () {
	}
	
	public void initData(){
		UserModel.getInstance().currentThuHoiNguaId = 0;
		imgItem.sprite = Util.createSprite("Images/Common/Icon/item_thungua");
		// Item 95 provides the count, name and description; sendData sends nothing once its cached
		// count is 0.
		itmChuyenNgua = UserModel.getInstance().getItemUse(95);
		setQtyItem(itmChuyenNgua.count);
		labelItemName.text = itmChuyenNgua.name;
		labelDesc.text = itmChuyenNgua.desc;
		
	}
	
	void Update () {
		
	}
	
	public static int isNew = 0;
	/// <summary>
	/// Builds the popup from its prefab under the popup canvas and runs initData, so the item model
	/// and cleared selection exist before any button.
	/// </summary>
	public static void showYourself()
	{
		Object obj = Util.createPrefab("Prefabs/ItemUseScene/PopupThuHoiNgua");
		GameObject gameObject = Instantiate(obj) as GameObject;
		gameObject.transform.SetParent(Util.CanvasPopupPanel);
		PopupThuHoiNguaScript script = gameObject.GetComponent<PopupThuHoiNguaScript>();
		script.initData();
	}
}
