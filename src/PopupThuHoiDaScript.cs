/*
 * Runs a popup where the player picks a hero and spends item 109 to have the server take back that
 * hero's soul stones. Picking goes through selectSender or, when heroes are not cached, through
 * the HERO_LIST reply. Both store the id in UserModel.currentThuHoidaId and call initSender, which
 * shows the hero and requests a status preview. ProcessKEvent routes the server replies. Status
 * replies fill the soul label or the reward row under m_TfBonus. Result replies update the cached
 * hero, stone and item data, clear the selection and reset the view. blockView blocks the buttons
 * while a request is pending.
 */
using UnityEngine;
using UnityEngine.UI;
using melrano;
using System.Collections.Generic;

public class PopupThuHoiDaScript : GameStateListener {
	
	
	public GameObject empty1;
	public GameObject empty2;
	public GameObject herobj1;
	public GameObject herobj2;
	public GameObject senderObj;
	public GameObject receiverObj;
    public Text sendername;
	public Text labelDesc;
	public Text labelItemName;
	public Text labelQtyItem;
	public Image imgItem;
    public Image[] listStar;
	/// <summary>
	/// While set, selectSender, phanRa and onClose return at once; replies and startAnimDefau clear
	/// it, startAnimAction sets it.
	/// </summary>
	private bool blockView;
	private bool isSender;
	
	private bool isReceiver;
	
	public Text label_Hon;
	public Image imgHon;
	public Image bgr_Hon;
	/// <summary>
	/// Parent of the reward preview slots; initPhanthuong reuses its children, and they are hidden
	/// again after a stone recall.
	/// </summary>
	[SerializeField]
    private Transform m_TfBonus;
	private ItemUseModel itmChuyenHon;
	public static int isNew = 0;

	
	public void selectSender(){
		if(blockView)
			return;
		isSender = true;
		isReceiver = false;
		if(!UserModel.getInstance().getAllHero){
			blockView = true;
			GGHttpRequest.getInstance().getHeroList();
		}else{
			List<int> data = new List<int>();
			// The current selection is appended to the ignore ids handed to the picker; on a fresh
			// popup that id is 0.
			data.AddRange(PopupListHeroScript.getListIgnoreHero(UserModel.getInstance()));
			data.Add(UserModel.getInstance().currentThuHoidaId);
			PopupListHeroScript.showYourSelf(data, (object data1)=>{
				HeroModel itm = (HeroModel)data1;
				UserModel.getInstance().currentThuHoidaId = itm.id;
				initSender();
			});
		}
	}

    public void initSender()
    {
        Util.hideGo(empty1);
        Util.showGo(herobj1);
        
        senderObj.GetComponent<chuyenhon>().init(UserModel.getInstance().currentThuHoidaId);
        HeroModel hero = UserModel.getInstance().getHero(UserModel.getInstance().currentThuHoidaId);
        for(int i=0; i<listStar.Length; i++) {
            listStar[i].sprite = Util.createSprite("Images/ChuyenhonScene/star_off");
        }
        for(int i=0; i<hero.star; i++) {
            listStar[i].sprite = Util.createSprite("Images/ChuyenhonScene/star_on");
        }
        sendername.text = hero.name;
		// Each new pick immediately asks the server for its preview, so the status replies below
		// refresh the soul label or reward row for this hero.
		GGHttpRequest.getInstance().statusThuhoiDa(UserModel.getInstance().currentThuHoidaId);
    }

	public void closePopup(){
		
		Destroy(gameObject);
	}
	public void phanRa(){
		if(blockView)
			return;
		// An id of 0 means no hero is chosen; initData and a successful stone recall set it back
		// to 0.
		if(UserModel.getInstance().currentThuHoidaId!=0){

			PopupConfirm.showYourSelf("Thu hồi đá hồn sẽ làm bạn reset lại đá hồn tướng. Bạn có chắc chắn không?",
			                          "Đồng ý","Hủy",
			                          (object data)=>{
				sendData();
			});
		}else{
			Toast.show("Bạn phải chọn tướng",1.5f);
		}
		
	}
	
	public void sendData(){
		// Only the cached count of item 109 is checked; result replies overwrite it with the
		// server's count.
		if(itmChuyenHon.count>0){
			GGHttpRequest.getInstance().thuhoiDa(UserModel.getInstance().currentThuHoidaId);
		}else{
			Toast.show("Bạn đã hết vật phẩm để thu hồi đá hồn tướng!",1.5f);
		}
		
	}
	
	public void onClose(){
		if(blockView)
			return;
		LoadScene("ItemUseScene", false);
	}
	
	public override void ProcessKEvent(int actionId, byte[] data)
    {
        base.ProcessKEvent(actionId, data);
        if (actionId == XConstant.HERO_NEW_TRANSMIT_POWER_STATUS)
        {
            CommonVector res = GGHttpRequest.parse<CommonVector>(data);
            
        }
        else if (actionId == XConstant.HERO_LIST)
        {
            if (isSender)
            {
                isSender = false;
                blockView = false;
                List<int> data1 = new List<int>();
                data1.AddRange(PopupListHeroScript.getListIgnoreHero(UserModel.getInstance()));
                data1.Add(UserModel.getInstance().currentThuHoidaId);
                PopupListHeroScript.showYourSelf(data1, (object data2) =>
                {
                    HeroModel itm = (HeroModel)data2;
                    UserModel.getInstance().currentThuHoidaId = itm.id;
                    initSender();
                });
            }
        }
		else if (actionId == XConstant.SPLIT_HERO_STATUS)
		{
			CommonVector res = GGHttpRequest.parse<CommonVector>(data);
			// Status layout: aLong[2] is the soul count shown on the label, while the card image
			// and class background come from the currently selected hero rather than from
			// aLong[0].
			int heroId = (int)res.aLong[0];
			int cost2 = (int)res.aLong[1];
			int qty2 = (int)res.aLong[2];
			imgHon.sprite = Util.getSpriteHeroCard(UserModel.getInstance().currentThuHoidaId);
			HeroModel itm = UserModel.getInstance().getHero(UserModel.getInstance().currentThuHoidaId);
			bgr_Hon.sprite = Util.getSpriteBgrClassType(itm.classType);
			label_Hon.text = "Hồn: "+qty2;
			
		}
		else if (actionId == XConstant.SPLIT_HERO_RESULT)
		{
			CommonVector res = GGHttpRequest.parse<CommonVector>(data);
			// Result layout: aLong[1] is the item count left, aLong[0] is written into the cached
			// hero's star and aLong[3] into its soul, and needUpdate flags that hero.
			UserModel.getInstance().getAllItemUse = false;
			int heroId = (int)res.aLong[0];
			int qty1 = (int)res.aLong[1];
			int qty2 = (int)res.aLong[2];
			int star2 = (int)res.aLong[3];			
			HeroModel itm = UserModel.getInstance().getHero(UserModel.getInstance().currentThuHoidaId);
			itm.needUpdate = true;
			itm.star = heroId;
			itm.soul = star2;
			UserModel.getInstance().getAllSoul = false;
			itmChuyenHon.count = qty1;
			Util.showGo(empty1); Util.hideGo(herobj1);
			// Puts the soul preview back to its placeholder card, default background and "--"
			// label.
			imgHon.sprite = Util.createSprite("Images/PvpScene/hero_sp");
			bgr_Hon.sprite = Util.createSprite("Images/Common/Background/card_bgr_1");
			label_Hon.text = "Hồn:--";
			setQtyItem(qty1);
			UserModel.getInstance().currentPhanraId = 0;
			startAnimAction();
			blockView = false;
			
		}
		else if (actionId == XConstant.SPLIT_STONE_HERO_STATUS)
		{
			CommonVector res = GGHttpRequest.parse<CommonVector>(data);
			
			// The whole aLong vector is parsed as a reward list and laid out by initPhanthuong;
			// the reply also releases blockView.
			List<RewardModel> m_List = RewardModel.parseListReward(res.aLong, true);
			
			initPhanthuong(m_List);
			blockView = false;
		}
		else if (actionId == XConstant.SPLIT_STONE_HERO_RESULT)
		{
			// This reply arrives as a PbStage. Its awards list is copied into a CommonVector for
			// PopupGif, and its vip field is the item count shown on the label.
			PbStage stage = GGHttpRequest.parse<PbStage>(data);
			List<int> awards = new List<int>();
			List<long> aLong = new List<long>();
			awards = stage.awards;		

			for(int i=0;i<awards.Count;i++){
				aLong.Add (awards[i]);
			}
			UserModel.getInstance().getAllItemUse = false;
			int qty1 = stage.level;
			int qty2 = stage.vip;
			HeroModel itm = UserModel.getInstance().getHero(UserModel.getInstance().currentThuHoidaId);
			// isUpdateStone, together with the cleared getAllStone and getAllItemUse flags, marks
			// the hero, stone and item caches as stale.
			itm.isUpdateStone = true;
			UserModel.getInstance().getAllStone = false;

			Util.showGo(empty1); Util.hideGo(herobj1);
			setQtyItem(qty2);
			// Clearing the selection makes phanRa ask for a new hero before another recall can be
			// sent.
			UserModel.getInstance().currentThuHoidaId = 0;
			startAnimAction();
			blockView = false;
			CommonVector com = new CommonVector();
			for(int i=0;i<aLong.Count;i++){
				com.aLong.Add (aLong[i]);
			}
			PopupGif.ShowYourself(com,false,null);
			Toast.show("Thu hồi đá hồn thành công, bạn hãy vào hòm đồ để xem!", 1.5f);
			// The preview slots are hidden because the selection they described has just been
			// cleared.
			foreach (Transform child in m_TfBonus) {
				Util.hideGo(child.gameObject);
			}

		}
		
	}

    /// <summary>
    /// Shows one slot per reward. It first hides all children, then gives each reward the first
    /// inactive child, or a new ItemReward prefab when none is free. With three children and five
    /// rewards, three are reused and two are created. The pool keeps all five for later calls.
    /// </summary>
    public void initPhanthuong(List<RewardModel> m_LstRewardModel)
    {
        foreach (Transform child in m_TfBonus)
        {
            Util.hideGo(child.gameObject);
        }
        foreach (RewardModel key1 in m_LstRewardModel)
        {
            GameObject obj1 = null;
            foreach (Transform child in m_TfBonus)
            {
                if (!child.gameObject.activeSelf)
                {
                    obj1 = child.gameObject;
                    break;
                }
            }
            if (obj1 == null)
            {
                obj1 = Util.createPrefabWithParent("Prefabs/Common/ItemReward", m_TfBonus);
            }
            Util.showGo(obj1);
            ItemRewardController itmCtrl = obj1.GetComponent<ItemRewardController>();
            itmCtrl.InitData(key1, false);
        }
    }

	/// <summary>
	/// Returns both animators to "Def" and releases blockView, undoing what startAnimAction sets.
	/// </summary>
	public void startAnimDefau(){
		Animator anim = senderObj.GetComponent<Animator>();
		anim.Play("Def");
		Animator anim1 = receiverObj.GetComponent<Animator>();
		anim1.Play("Def");
		if(blockView){
			blockView = false;
		}
	}
	
	public void startAnimAction(){
		Animator anim = senderObj.GetComponent<Animator>();
		anim.Play("Action");
		if(!blockView){
			blockView = true;
		}
	}
	
	/// <summary>
	/// Plays "Done" on the receiver animator and returns the slot to its empty state.
	/// </summary>
	public void startAnimDone(){
		Animator anim = receiverObj.GetComponent<Animator>();
		anim.Play("Done");
		Util.hideGo(herobj1);
		Util.showGo(empty1);
		Toast.show("Thu hồi đá hồn tướng thành công!", 1.5f);
	}
	
	public void setQtyItem(int qty){
		labelQtyItem.text = string.Empty + qty;
	}
	void Start () {
	}
	
	public void initData(){
        UserModel.getInstance().currentThuHoidaId = 0;
        UserModel.getInstance().currentReceiverId = 0;
        imgItem.sprite = Util.createSprite("Images/Common/Icon/item_thethuhoida");
		// Item 109 supplies the count, name and description shown; sendData refuses to call the
		// server once its cached count is 0.
		itmChuyenHon = UserModel.getInstance().getItemUse(109);
        setQtyItem(itmChuyenHon.count);
        labelItemName.text = itmChuyenHon.name;
        labelDesc.text = itmChuyenHon.desc;
		
	}

	void Update () {
		
	}

	public static void showYourself()
	{
		Object obj = Util.createPrefab("Prefabs/ItemUseScene/PopupThuHoiDa");
		GameObject gameObject = Instantiate(obj) as GameObject;
		gameObject.transform.SetParent(Util.CanvasPopupPanel);
		PopupThuHoiDaScript script = gameObject.GetComponent<PopupThuHoiDaScript>();
		script.initData();
	}
}
