/*
 * Shows the full info popup for a hero's stone slot and turns its main button into one of three
 * server requests, chosen by how many of that stone the user owns and by its level. ShowYourself
 * sets the slot and status, fills the view through initData, then asks for the stone count.
 * ProcessKEvent updates numberNgoc, the labels and the button text from each reply. Count, fusion
 * and fusion-status replies are skipped while the static isBlockReceptGhep is true;
 * PopupStoneUpgradeMini sets that flag when it opens. Other replies open a map list or the fusion
 * result popup, or destroy this popup after equipping.
 */
using UnityEngine;
using UnityEngine.UI ;
using System.Collections.Generic;
using melrano;

public class PopupStoneUpgradeScript : GameStateListener {

	public UnityEngine.UI.Text nameGem;
	public UnityEngine.UI.Text detailGem;
	public UnityEngine.UI.Image iconGem;
	public UnityEngine.UI.Image border;
	public UnityEngine.UI.Text level;
	public UnityEngine.UI.Image iconStart;
	public UnityEngine.UI.Text labelStart;
	public UnityEngine.UI.Text labelnumberSohuu;
	public GameObject btnChange;
	int slotGem;
	int id;
	int status;
	int currentType;
	int numberNgoc;
	public string backScene = "EquipScene";
	OnPublicDataCallback onChangeClickCB;
	StoneModel stoneCur;
	HeroModel heroCur;
	/// <summary>
	/// Passed to UserModel as m_StoneMax when the map search for a level 1 or 2 stone starts.
	/// </summary>
	int m_numberNgocMax =1;
	public Text Action_btn;
	public GameObject btn_ghep;
	public ItemUIScript item1;
	/// <summary>
	/// Shared with PopupStoneUpgradeMini. While true, this popup skips COUNT_USER_STONE,
	/// STONE_SOUL_FUSION and STONE_SOUL_FUSION_STATUS replies.
	/// </summary>
	public static bool isBlockReceptGhep = false;

	
	/// <summary>
	/// Uses the same state as the button label. Status 2 sends nothing. A count of 0 starts a map
	/// search for level 1 or 2 and asks for fusion status at other levels. A count above 0 sends
	/// the slot request for the hero.
	/// </summary>
	public void upgradeGem()
	{
        if (status == 2) {
        } else
        {
            btn_ghep.gameObject.SetActive(true);
            if (numberNgoc == 0)
            {
                if (stoneCur.level == 1 || stoneCur.level == 2)
                {

                    // The searched stone key, an owned count of 0, the max and the level are
                    // stored on the shared UserModel instance before the request goes out.
                    UserModel.getInstance().m_idStone = stoneCur.resKey;
                    UserModel.getInstance().m_StoneHave =0;
                    UserModel.getInstance().m_StoneMax = m_numberNgocMax;
                    UserModel.getInstance().m_levelStone =stoneCur.level;
                    GGHttpRequest.getInstance().findStoneByMap(stoneCur.resKey, stoneCur.level);
                }
                else
                {
                    GGHttpRequest.getInstance().getStoneFusionStatus(stoneCur.resKey, stoneCur.level, slotGem);
                }
            }
            else if (numberNgoc > 0)
            {
                // Sent with heroCur.id and slotGem. The EQUIP_STONE_TO_SLOT branch below plays a
                // sound and destroys this popup.
                GGHttpRequest.getInstance().getSLotStone(heroCur.id, slotGem);
            }
        }
		
	}
	
	
	public void close()
	{
		// Unlike the mini popup, closing here leaves isBlockReceptGhep unchanged.
		this.GetComponent<TweenPopup>().onHide(null,null);
	}
	
	public void initData(HeroModel hero,StoneModel mGem)
	{
		// Clears the shared block, so this popup handles stone replies from now on.
		isBlockReceptGhep = false;
		heroCur = hero;
		stoneCur = mGem;
		nameGem.text = mGem.name;
		detailGem.text = mGem.desc;
		iconGem.sprite = Util.getSpriteStone (mGem.resKey, mGem.level);
		StoneModel tempGem = (StoneModel)GGDataBase.DB.dataStone [mGem.id].ShallowCopy (); 
		
		labelnumberSohuu.text = "Sở hữu " + numberNgoc + " " + tempGem.name+" cấp "+tempGem.level;
		level.text = "Cấp: "+mGem.level.ToString();
		iconStart.sprite = Util.getSpriteIcon (mGem.resKey);
		id = mGem.id;
		item1.setStoneAllTexture (15, mGem.resKey, mGem.level);
		item1.fillTextNum (numberNgoc);

        // Button rules: status 2 hides the button. A count of 0 shows Ghép, or Nhận for level 1 or
        // 2. A positive count shows Khảm. numberNgoc is still 0 on the first call, so the count
        // reply sets the label again.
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
                Action_btn.text = "Khảm";
            }
        }
	}
	void Start () {
		if(isSameScene("InventoryScene")){
			btnChange.SetActive (false);
		}
		this.GetComponent<TweenPopup>().onShow(null,null);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// Fields are set before initData, so initData sees the real status, and the count request is
	/// sent last. The onChangeClickCallback argument is not stored.
	/// </summary>
	public static void ShowYourself(HeroModel hero, StoneModel mGem, int slotGem,int status, string scene_back ,OnPublicDataCallback onChangeClickCallback = null)
	{
		var obj = Util.createPrefab("Prefabs/InventoryScene/PopupStoneInfo");
		GameObject prefab = (GameObject)GameObject.Instantiate(obj);
		prefab.transform.SetParent(Util.CanvasPopupPanel);
		PopupStoneUpgradeScript popup = prefab.GetComponent<PopupStoneUpgradeScript>();
		popup.slotGem = slotGem;
		popup.currentType = 15;
		popup.status = status;
		popup.backScene = scene_back;
		popup.initData(hero,mGem);
		GGHttpRequest.getInstance().getCountStone(mGem.resKey,mGem.level);
	}
	
	public override void ProcessKEvent(int eventId, byte[] data)
	{
		base.ProcessKEvent(eventId, data);
		if(eventId == XConstant.COUNT_USER_STONE)
		{
			if(!isBlockReceptGhep)
			{
				CommonVector cv = GGHttpRequest.parse<CommonVector>(data);

				// Same layout as in the mini popup: count, gold and icon type at indices 0 to 2.
				numberNgoc = (int)cv.aLong[0];
				int pGold = (int)cv.aLong[1];
				int type = (int)cv.aLong[2];
				iconStart.sprite = Util.getSpriteIcon(type);
				StoneModel tempGem = (StoneModel)GGDataBase.DB.dataStone[stoneCur.id].ShallowCopy(); 
				labelnumberSohuu.text = "Sở hữu " + numberNgoc + " " + tempGem.name+" cấp "+stoneCur.level;
				labelStart.text = ""+pGold;
				item1.fillTextNum(numberNgoc);
				// Repeats the initData button rules with the fresh count. For example, count 0 at
				// level 4 gives Ghép, and count 2 gives Khảm.
				if (status == 2) {
					btn_ghep.gameObject.SetActive(false);
				} else
				{
					btn_ghep.gameObject.SetActive(true);
					if (numberNgoc == 0)
					{
						Action_btn.text = "Ghép";
						if (stoneCur.level == 1 || stoneCur.level == 2)
						{
							Action_btn.text = "Nhận";
						}
					}
					else if (numberNgoc > 0)
					{
						Action_btn.text = "Khảm";
					}
				}
			}
			
		}else if(eventId == XConstant.FIND_STONE_BY_MAP){
			CommonVector cv = GGHttpRequest.parse<CommonVector>(data);
			List<MapByStoneModel> list = new List<MapByStoneModel>();
			// The reply is flat triplets of map id, mission id and status, and each step reads
			// three entries. For example, [2, 14, 1, 3, 20, 0] gives map 2 with mission 14 and map
			// 3 with mission 20.
			for (int i = 0; i < cv.aLong.Count; i+=3)
			{
				int idMap = (int)cv.aLong[i];
				int idMission = (int)cv.aLong[i+1];
				int status = (int)cv.aLong[i+2];
				MapByStoneModel map = new MapByStoneModel();
				map.mapId = idMap;
				map.missionId = idMission;
				map.status = status;
				list.Add(map);
			}

			// A current map id of 0 or below is replaced with 1 before the map list opens.
			if(UserModel.User.mapNow.idMap <= 0){
				UserModel.User.mapNow.idMap = 1;
			}

			// Opens the map list for this hero with type 15 and a callback that does nothing.
			PopupMapByStone.showYourSelf(list, heroCur.id, 15, delegate(object data1) {});
		}
		else if(eventId == XConstant.STONE_SOUL_FUSION)
		{
			if(!isBlockReceptGhep)
			{
                UserModel.getInstance().getAllStone = false;
                UserModel.getInstance().getAllItemUse = false;

				CommonVector cv = GGHttpRequest.parse<CommonVector>(data);
				
				numberNgoc = (int)cv.aLong[0];
				int pGold = (int)cv.aLong[1];
				// In this reply the icon type is at index 3.
				int type = (int)cv.aLong[3];
				iconStart.sprite = Util.getSpriteIcon(type);
				StoneModel tempGem = (StoneModel)GGDataBase.DB.dataStone[stoneCur.id].ShallowCopy(); 
				
				labelnumberSohuu.text = "Sở hữu " + numberNgoc + " " + tempGem.name+" cấp "+stoneCur.level;
				labelStart.text = ""+pGold;
				item1.fillTextNum(numberNgoc);
				if (status == 2) {
					btn_ghep.gameObject.SetActive(false);
				} else
				{
					btn_ghep.gameObject.SetActive(true);
					if (numberNgoc == 0)
					{
						Action_btn.text = "Ghép";
						if (stoneCur.level == 1 || stoneCur.level == 2)
						{
							Action_btn.text = "Nhận";
						}
					}
					else if (numberNgoc > 0)
					{
						Action_btn.text = "Khảm";
					}
				}
			}
		}else if(eventId == XConstant.EQUIP_STONE_TO_SLOT)
		{
			GGHttpRequest.parse<CommonVector>(data);
		    AudioClip hitsoundSource = (AudioClip)Resources.Load("Sounds/effect/magic_snow");
			GGSoundManager.Sound.playSFX(hitsoundSource, false);
			// The sound starts before Destroy, and Unity removes the object only at the end of the
			// frame.
			Destroy (gameObject);
		}
		else if(eventId == XConstant.STONE_SOUL_FUSION_STATUS)
		{
			if(!isBlockReceptGhep)
			{
				// Decoding matches PopupStoneUpgradeMini. After the two header longs are dropped,
				// records are read in order: six longs for a stone of type 15 or 16, five for an
				// item of type 1.
				CommonVector cv = GGHttpRequest.parse<CommonVector>(data);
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
					// A record is removed only when its type matches; otherwise the next read
					// starts at the same entry.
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
					
					// With result 2 the item record is read but left in the list, since nothing is
					// read after it.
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
					
					// With result 3 a second item record follows the first. For example, [.., 1,
					// 8, 1, 3, 0] gives item 8 with 1 of 3.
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
				
				// The number of setSlotItem calls below follows result: one slot for 1, two for 2,
				// three for 3.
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
}
