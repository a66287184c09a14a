/*
 * Runs a popup where the player picks one hero and spends item 79 to have the server reset that
 * hero's skill points. selectSender opens the hero picker at once when the hero list is cached.
 * Otherwise it requests the list and lets the HERO_LIST reply in ProcessKEvent open the same
 * picker. Both paths store the pick in UserModel.currentTayKiNangId and call initSender, and
 * tayDiem and sendData later read that id. blockView gates the buttons while a request or
 * animation is pending. initData must run before any button, because sendData reads the item model
 * it loads.
 */
using UnityEngine;
using UnityEngine.UI;
using melrano;
using System.Collections.Generic;

public class PopupTayKiNangScript : GameStateListener {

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
	/// While set, selectSender, tayDiem and onClose return at once; it is set before a hero-list
	/// request and by startAnimAction, and cleared by the HERO_LIST reply, startAnimDefau and the
	/// reset result.
	/// </summary>
	private bool blockView;
	/// <summary>
	/// Records that the pending hero-list request came from selectSender, so the HERO_LIST reply
	/// knows to open the picker and then clears it.
	/// </summary>
	private bool isSender;
	
	private bool isReceiver;

	public Text label_Hon;
	public Image imgHon;
	public Image bgr_Hon;
	private ItemUseModel itmChuyenHon;
	public static int isNew = 0;

    public void selectSender()
    {
        if (blockView)
            return;
        isSender = true;
        isReceiver = false;
        if (!UserModel.getInstance().getAllHero)
        {
            blockView = true;
            GGHttpRequest.getInstance().getHeroList();
        }
        else
        {
            List<int> data = new List<int>();
            // The picker receives these ids as its ignore list, with the current selection
            // appended; right after initData that selection is 0.
            data.AddRange(PopupListHeroScript.getListIgnoreHeroMahoa(UserModel.getInstance()));
            data.Add(UserModel.getInstance().currentTayKiNangId);
            PopupListHeroScript.showYourSelf(data, (object data1) =>
            {
                HeroModel itm = (HeroModel)data1;
                UserModel.getInstance().currentTayKiNangId = itm.id;
                initSender();
            });
        }
    }

    public void initSender()
    {
        Util.hideGo(empty1);
        Util.showGo(herobj1);
       
        senderObj.GetComponent<chuyenhon>().init(UserModel.getInstance().currentTayKiNangId);
        HeroModel hero = UserModel.getInstance().getHero(UserModel.getInstance().currentTayKiNangId);
        // Every star is set to off first, then the first hero.star images are lit: a 3-star hero
        // with five images shows slots 0-2 on and 3-4 off. A star count above listStar.Length
        // throws IndexOutOfRangeException.
        for (int i = 0; i < listStar.Length; i++)
        {
            listStar[i].sprite = Util.createSprite("Images/ChuyenhonScene/star_off");
        }
        for (int i = 0; i < hero.star; i++)
        {
            listStar[i].sprite = Util.createSprite("Images/ChuyenhonScene/star_on");
        }
        sendername.text = hero.name;
    }

	public void closePopup(){

		Destroy(gameObject);
	}
	public void tayDiem(){
		if(blockView)
			return;
		// An id of 0 means no hero is picked; initData and a successful reset both set it to 0.
		if(UserModel.getInstance().currentTayKiNangId!=0){
			
			PopupConfirm.showYourSelf("Tẩy điểm kĩ năng sẽ mất đá tẩy điểm. Bạn có chắc chắn không?",
			                          "Đồng ý","Hủy",
			                          (object data)=>{
				sendData();
			});
		}else{
			Toast.show("Bạn phải chọn tướng",1.5f);
		}
		
	}
	
	public void sendData(){
		// Only the locally cached count is checked here; the reset result replaces it with the
		// server's remaining count.
		if(itmChuyenHon.count>0) {
			GGHttpRequest.getInstance().tayKiNangMahoa(UserModel.getInstance().currentTayKiNangId);
		} else {
			Toast.show("Bạn đã hết vật phẩm để tẩy điểm kĩ năng!", 1.5f);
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
                data1.AddRange(PopupListHeroScript.getListIgnoreHeroMahoa(UserModel.getInstance()));
                data1.Add(UserModel.getInstance().currentPhanraId);
                PopupListHeroScript.showYourSelf(data1, (object data2) =>
                {
                    HeroModel itm = (HeroModel)data2;
                    UserModel.getInstance().currentTayKiNangId = itm.id;
                    initSender();
                });
            }
        }
        else if (actionId == XConstant.TAYDIEM_MAHOA_RESULT)
        {
            CommonVector res = GGHttpRequest.parse<CommonVector>(data);
			// Clears getAllItemUse, marking the cached item-use data as out of date after the item
			// was spent.
			UserModel.getInstance().getAllItemUse = false;
            int id1 = (int)res.aLong[0];
            // aLong[1] carries the item count left after the reset; it replaces the cached count
            // and the label.
            int qty1 = (int)res.aLong[1];
            itmChuyenHon.count = qty1;
            Util.showGo(empty1);
            Util.hideGo(herobj1);
			setQtyItem(itmChuyenHon.count);
            UserModel.getInstance().currentPhanraId = 0;
            UserModel.getInstance().currentTayKiNangId = 0;
            // startAnimAction sets blockView, so it is cleared right after to leave the buttons
            // usable.
            startAnimAction();
            blockView = false;
			Toast.show("Tẩy điểm mà hóa thành công, bạn hãy vào bảng ma hóa để cộng lại điểm!", 1.5f);
        }
    }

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
	
	public void startAnimDone(){
		Animator anim = receiverObj.GetComponent<Animator>();
		anim.Play("Done");
		Util.hideGo(herobj1);
		Util.showGo(empty1);
		Toast.show("Thu hồi hồn tướng thành công!", 1.5f);
	}

	public void setQtyItem(int qty){
		labelQtyItem.text = string.Empty + qty;
	}
	void Start () {
	}
	
	public void initData(){
        UserModel.getInstance().currentTayKiNangId = 0;
        imgItem.sprite = Util.createSprite("Images/Common/Icon/item_datay");
		itmChuyenHon = UserModel.getInstance().getItemUse(79);
        setQtyItem(itmChuyenHon.count);
        labelItemName.text = itmChuyenHon.name;
        labelDesc.text = itmChuyenHon.desc;

    }

    void Update () {
	
	}

    /// <summary>
    /// Builds the popup from its prefab under the shared popup canvas and runs initData at once, so
    /// the item model exists before any button is pressed.
    /// </summary>
    public static void showYourself()
    {
        Object obj = Util.createPrefab("Prefabs/ItemUseScene/PopupTayKiNang");
        GameObject gameObject = Instantiate(obj) as GameObject;
        gameObject.transform.SetParent(Util.CanvasPopupPanel);
        PopupTayKiNangScript script = gameObject.GetComponent<PopupTayKiNangScript>();
        script.initData();
    }
}
