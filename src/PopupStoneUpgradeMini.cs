/*
 * Shows a small info popup for one stone of a hero and can start a fusion-status request from it.
 * ShowYourself builds the popup from a prefab, asks the server for the user's count of that stone,
 * and fills the view through initData. The count and a gold figure arrive later through
 * ProcessKEvent, which rewrites numberNgoc, the labels and btn_ghep. While it is open, it sets
 * PopupStoneUpgradeScript.isBlockReceptGhep so the larger stone popup skips the same server
 * replies, and close clears the flag again. A STONE_SOUL_FUSION_STATUS reply opens
 * PopupUpgradeSoulStone with up to three material slots decoded from the reply.
 */
using UnityEngine;
using UnityEngine.UI ;
using melrano;


public class PopupStoneUpgradeMini : GameStateListener {

	public UnityEngine.UI.Text nameGem;
	public UnityEngine.UI.Text detailGem;
	public UnityEngine.UI.Image iconGem;
	public UnityEngine.UI.Image border;
	public UnityEngine.UI.Text level;
	public UnityEngine.UI.Image iconStart;
	public UnityEngine.UI.Text labelStart;
	public UnityEngine.UI.Text labelnumberSohuu;
	public GameObject btnChange;
	public int slotGem;
	public int id;
	/// <summary>
	/// When this is 2, initData hides btn_ghep and upgradeGem sends nothing. ShowYourself assigns
	/// it only after initData has already run.
	/// </summary>
	public int status;
	public int currentType;
	/// <summary>
	/// The user's count of this stone as last reported by the server. It stays 0 until a
	/// COUNT_USER_STONE or STONE_SOUL_FUSION reply arrives, so the first label built by initData
	/// shows 0.
	/// </summary>
	public int numberNgoc;
	public string backScene = "EquipScene";
	OnPublicDataCallback onChangeClickCB;
	StoneModel stoneCur;
	HeroModel heroCur;
	public Text Action_btn;
	public GameObject btn_ghep;
	private int m_numberNgocMax;
	public ItemUIScript item1;
	/// <summary>
	/// Sends a fusion-status request only when status is not 2 and numberNgoc is 0. The reply is
	/// decoded in the STONE_SOUL_FUSION_STATUS branch of ProcessKEvent, which also uses the slotGem
	/// set by ShowYourself.
	/// </summary>
	public void upgradeGem()
	{
        if (status == 2) {
        } else
        {
            if (numberNgoc == 0)
            {
				GGHttpRequest.getInstance().getStoneFusionStatus(stoneCur.resKey, stoneCur.level, slotGem);
            } else if (numberNgoc > 0)
            {
            }
        }
		
	}

	public void close()
	{
		this.GetComponent<TweenPopup>().onHide(null,null);
		// Clearing the shared flag lets PopupStoneUpgradeScript handle stone replies again once
		// this popup hides.
		PopupStoneUpgradeScript.isBlockReceptGhep = false;
	}
	
	/// <summary>
	/// Stores the hero and stone in fields that later replies read, fills the static texts and
	/// icons, and picks the button text from numberNgoc and the stone level. For example, count 0
	/// at level 2 shows Nhận, while count 0 at level 3 shows Ghép.
	/// </summary>
	public void initData(HeroModel hero,StoneModel mGem)
	{
		// Set first, so the other stone popup stops reacting to count and fusion replies while
		// this one is open.
		PopupStoneUpgradeScript.isBlockReceptGhep = true;
		heroCur = hero;
		stoneCur = mGem;
		nameGem.text = mGem.name;
		detailGem.text = mGem.desc;
		iconGem.sprite = Util.getSpriteStone (mGem.resKey, mGem.level);
		// The shared stone table is indexed by the stone id, and the copy is read only for its
		// name and level.
		StoneModel tempGem = (StoneModel)GGDataBase.DB.dataStone [mGem.id].ShallowCopy (); 
		
		labelnumberSohuu.text = "Sở hữu " + numberNgoc + " " + tempGem.name+" cấp "+tempGem.level;
		level.text = "Cấp: "+mGem.level.ToString();
		iconStart.sprite = Util.getSpriteIcon (mGem.resKey);
		id = mGem.id;

        item1.setStoneAllTexture(15, mGem.resKey, mGem.level);
        item1.fillTextNum(numberNgoc);
        
        if (status == 2) {
            btn_ghep.gameObject.SetActive(false);
        } else
        {
            btn_ghep.gameObject.SetActive(true);
            if (numberNgoc == 0)
            {
                Action_btn.text = "Ghép";
                if (mGem.level == 1 || mGem.level == 2)
                {
                    Action_btn.text = "Nhận";
                }
            }
            else if (numberNgoc > 0)
            {
            }
        }
	}
	void Start () {
		// The change button is hidden when the popup opens in InventoryScene.
		if(isSameScene("InventoryScene")){
			btnChange.SetActive (false);
		}
		this.GetComponent<TweenPopup>().onShow(null,null);
	}
	
	// Update is called once per frame
	void Update () {

	}

	/// <summary>
	/// Order of steps: the count request is sent before initData, and slotGem, status and backScene
	/// are assigned after it, so initData sees the default status of 0. The onChangeClickCallback
	/// argument is not stored.
	/// </summary>
	public static void ShowYourself(HeroModel hero, StoneModel mGem, int slotGem,int status, string scene_back ,OnPublicDataCallback onChangeClickCallback = null)
	{
		var obj = Util.createPrefab("Prefabs/Scene/Equip/PopupStoneInfoMini");
		GameObject prefab = (GameObject)GameObject.Instantiate(obj);
		prefab.transform.SetParent(Util.CanvasPopupPanel);
		PopupStoneUpgradeMini popup = prefab.GetComponent<PopupStoneUpgradeMini>();
		GGHttpRequest.getInstance().getCountStone(mGem.resKey,mGem.level);
		popup.initData(hero,mGem);
		popup.slotGem = slotGem;
		popup.currentType = 15;
		popup.status = status;
		popup.backScene = scene_back;

	}
	
	/// <summary>
	/// Each reply is parsed as a CommonVector of longs, plus strings for the fusion status, and the
	/// branch is chosen by eventId.
	/// </summary>
	public override void ProcessKEvent(int eventId, byte[] data)
	{
		base.ProcessKEvent(eventId, data);
		if(eventId == XConstant.COUNT_USER_STONE)
		{
			
			CommonVector cv = GGHttpRequest.parse<CommonVector>(data);
			
			// The longs hold count, gold and icon type at indices 0, 1 and 2. For example, [3,
			// 500, 15] gives numberNgoc 3 and labelStart "500".
			numberNgoc = (int)cv.aLong[0];
			int pGold = (int)cv.aLong[1];
			int type = (int)cv.aLong[2];
			iconStart.sprite = Util.getSpriteIcon(type);
			StoneModel tempGem = (StoneModel)GGDataBase.DB.dataStone[stoneCur.id].ShallowCopy(); 
			labelnumberSohuu.text = "Sở hữu " + numberNgoc + " " + tempGem.name+" cấp "+stoneCur.level;
			labelStart.text = ""+pGold;

			item1.fillTextNum(numberNgoc);
            // btn_ghep is shown only when the user owns none of this stone.
            if (numberNgoc == 0)
            {
                btn_ghep.gameObject.SetActive(true);
            }
            else
            {
                btn_ghep.gameObject.SetActive(false);
            }
		}else if(eventId == XConstant.STONE_SOUL_FUSION)
		{
            UserModel.getInstance().getAllStone = false;
            UserModel.getInstance().getAllItemUse = false;
			
			CommonVector cv = GGHttpRequest.parse<CommonVector>(data);
			
			numberNgoc = (int)cv.aLong[0];
			int pGold = (int)cv.aLong[1];
			// In a fusion reply the icon type sits at index 3, not index 2.
			int type = (int)cv.aLong[3];
		    Debug.Log("TYPE1: "+type);
			iconStart.sprite = Util.getSpriteIcon(type);
			StoneModel tempGem = (StoneModel)GGDataBase.DB.dataStone[stoneCur.id].ShallowCopy(); 
			
			labelnumberSohuu.text = "Sở hữu " + numberNgoc + " " + tempGem.name+" cấp "+stoneCur.level;
			labelStart.text = ""+pGold;
			item1.fillTextNum(numberNgoc);
            if (numberNgoc == 0)
            {
                btn_ghep.gameObject.SetActive(true);
            }
            else
            {
                btn_ghep.gameObject.SetActive(false);
            }
		}else if(eventId == XConstant.EQUIP_STONE_TO_SLOT)
		{
			GGHttpRequest.parse<CommonVector>(data);
            // Destroy does not go through close, so isBlockReceptGhep keeps whatever value it had.
            Destroy (gameObject);
            AudioClip hitsoundSource = (AudioClip)Resources.Load("Sounds/effect/magic_snow");
            GGSoundManager.Sound.playSFX(hitsoundSource, false);
		}
		else if(eventId == XConstant.STONE_SOUL_FUSION_STATUS)
		{
			CommonVector cv = GGHttpRequest.parse<CommonVector>(data);
			// aLong[1] is the result code (1, 2 or 3) and tells how many material records follow.
			// The two header longs are then removed so that each record starts at index 0.
			int result = (int)cv.aLong[1];
			string stoneName = cv.aString[0];
			cv.aLong.RemoveAt(0);
			cv.aLong.RemoveAt(0);
			
			int type1 = 0;
			int id1 = 0;
			int level1 = 0;
			int number1 = 0;
			int max1 = 0;
			int status1 = 0;
			int type2 = 0;
			int id2 = 0;
			int number2 = 0;
			int max2 = 0;
			int status2 = 0;
			
			int type3 = 0;
			int id3 = 0;
			int number3 = 0;
			int max3 = 0;
			int status3 = 0;
			
			if(result == 1)
			{
				type1 = (int)cv.aLong[0];
				// A stone record (type 15 or 16) is six longs: type, id, level, number, max and
				// status. It is removed only when its type matches; otherwise the next read starts
				// at the same entry.
				if(type1 == 15 || type1 == 16)
				{
					id1 = (int)cv.aLong[1];
					level1 = (int)cv.aLong[2];
					number1 = (int)cv.aLong[3];
					max1 = (int)cv.aLong[4];
					status1 = (int)cv.aLong[5];
					cv.aLong.RemoveAt(0);
					cv.aLong.RemoveAt(0);
					cv.aLong.RemoveAt(0);
					cv.aLong.RemoveAt(0);
					cv.aLong.RemoveAt(0);
					cv.aLong.RemoveAt(0);
				}
			}else if(result == 2)
			{
				type1 = (int)cv.aLong[0];
				if(type1 == 15 || type1 == 16)
				{
					id1 = (int)cv.aLong[1];
					level1 = (int)cv.aLong[2];
					number1 = (int)cv.aLong[3];
					max1 = (int)cv.aLong[4];
					status1 = (int)cv.aLong[5];
					cv.aLong.RemoveAt(0);
					cv.aLong.RemoveAt(0);
					cv.aLong.RemoveAt(0);
					cv.aLong.RemoveAt(0);
					cv.aLong.RemoveAt(0);
					cv.aLong.RemoveAt(0);
				}
				
				// An item record of type 1 is five longs with no level. With result 2 it is read
				// but not removed, because nothing follows it.
				type2 = (int)cv.aLong[0];
				if(type2 == 1)
				{
					id2 = (int)cv.aLong[1];
					number2 = (int)cv.aLong[2];
					max2 = (int)cv.aLong[3];
					status2 = (int)cv.aLong[4];
				}
			}else if(result == 3)
			{
				type1 = (int)cv.aLong[0];
				if(type1 == 15 || type1 == 16)
				{
					id1 = (int)cv.aLong[1];
					level1 = (int)cv.aLong[2];
					number1 = (int)cv.aLong[3];
					max1 = (int)cv.aLong[4];
					status1 = (int)cv.aLong[5];
					cv.aLong.RemoveAt(0);
					cv.aLong.RemoveAt(0);
					cv.aLong.RemoveAt(0);
					cv.aLong.RemoveAt(0);
					cv.aLong.RemoveAt(0);
					cv.aLong.RemoveAt(0);
				}
				
				type2 = (int)cv.aLong[0];
				if(type2 == 1)
				{
					id2 = (int)cv.aLong[1];
					number2 = (int)cv.aLong[2];
					max2 = (int)cv.aLong[3];
					status2 = (int)cv.aLong[4];
					cv.aLong.RemoveAt(0);
					cv.aLong.RemoveAt(0);
					cv.aLong.RemoveAt(0);
					cv.aLong.RemoveAt(0);
					cv.aLong.RemoveAt(0);
				}
				
				// Example: after the header, [15, 7, 3, 2, 5, 0, 1, 9, 4, 10, 0, 1, 8, 1, 3, 0]
				// yields stone 7 at level 3 with 2 of 5. It then yields item 9 with 4 of 10 and
				// item 8 with 1 of 3.
				type3 = (int)cv.aLong[0];
				if(type3 == 1)
				{
					id3 = (int)cv.aLong[1];
					number3 = (int)cv.aLong[2];
					max3 = (int)cv.aLong[3];
					status3 = (int)cv.aLong[4];
					cv.aLong.RemoveAt(0);
					cv.aLong.RemoveAt(0);
					cv.aLong.RemoveAt(0);
					cv.aLong.RemoveAt(0);
					cv.aLong.RemoveAt(0);
				}
			}
			
			// The result popup receives the current hero, the stone and slotGem, then one
			// setSlotItem call per record. A result outside 1 to 3 fills no slot.
			GameObject popupObject = Util.createPrefabWithParent("Prefabs/Scene/Equip/PopupUpgradeSoulStone",Util.CanvasPopupPanel);
			PopupUpgradeSoulStone popupUpgrade = popupObject.GetComponent<PopupUpgradeSoulStone>();
			popupUpgrade.curHero = heroCur;
			popupUpgrade.curStone = stoneCur;
			popupUpgrade.fillData(result,stoneCur.resKey,stoneCur.level,slotGem,stoneName);
			if(result == 1)
			{
				popupUpgrade.setSlotItem1(type1,id1,level1,number1,max1,status1);
			}else if(result == 2)
			{
				popupUpgrade.setSlotItem1(type1,id1,level1,number1,max1,status1);
				popupUpgrade.setSlotItem2(type2,id2,number2,max2,status2);
			}else if(result == 3)
			{
				Debug.Log("MAX: "+max1+"|"+max2+"|"+max3);
				popupUpgrade.setSlotItem1(type1,id1,level1,number1,max1,status1);
				popupUpgrade.setSlotItem2(type2,id2,number2,max2,status2);
				popupUpgrade.setSlotItem3(type3,id3,number3,max3,status3);
			}
			
		}
	}
	
}
