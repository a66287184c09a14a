/*
 * Drives an inventory screen. Tab clicks and swipes choose which UserModel lists fillData merges
 * into one GridPoolGroup. Each cell's click goes to useItem or useItemX10, which mostly send a
 * GGHttpRequest or open a popup. Server replies arrive in ProcessKEvent, which updates cached
 * counts and models and calls fillData again. idItemUse is the state shared between the two
 * halves: it is set when an item is used and read when the reply arrives, so each reply is matched
 * to the most recent use. fillData draws only once both inventory flags in UserModel are set;
 * until then it requests the data, and the inventory replies redraw.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using weldarel;
using UnityEngine;
using UnityEngine.UI;
using melrano;

public class ItemUseScene : GameStateListener
{
	/// <summary>
	/// Tab ids compared with TabScript.tabId; fillData picks the UserModel lists to merge for each,
	/// and TAB_ALL merges every list used by the other tabs except the one for TAB_COPHU.
	/// </summary>
	public const int TAB_ALL = 0;
	public const int TAB_DAOCU = 1;
	public const int TAB_STONE = 2;
	public const int TAB_COPHU = 3;
	public const int TAB_NGUA = 4;
	public const int TAB_GIAM_DINH = 5;
	public const int TAB_TRANGPHUC = 6;

	public Transform tabGroups;
	public GridPoolGroup viewList;
	public GameObject tipEmpty;
	/// <summary>
	/// Holds a tab id, not a list position; it starts at TAB_ALL.
	/// </summary>
	private int currTab = 0;
	/// <summary>
	/// Set in useItem and useItemX10 and read by the ProcessKEvent branches, which use it to find
	/// the item to decrement or the soul model to update.
	/// </summary>
	private int idItemUse;
	private int stepProgress;

	/// <summary>
	/// Tabs in list order. Positions in this list are what SwipeDetector.idTab and
	/// tabIndexListDragNow index, while tabId is the value kept in currTab.
	/// </summary>
	public List<TabScript> adapter;
	public static int tabDragnow;
	public static int maxTab;
	public static int tabIndexListNow;
	/// <summary>
	/// Position in adapter of the selected or swiped-to tab, shared with SwipeDetector through
	/// idTab.
	/// </summary>
	public static int tabIndexListDragNow;

	/// <summary>
	/// Passed to setAdapter; it is true on a tab change and false on a refresh after an item use,
	/// so a refresh keeps the scroll position.
	/// </summary>
	bool isScrollToFirst = false;
	/// <summary>
	/// Reused cell buffer, cleared at the start of every fillData.
	/// </summary>
	List<object> listObj = new List<object>();

	/// <summary>
	/// Selects a tab by its tabId. It finds the tab's position in adapter and gives that position
	/// and the tab count to SwipeDetector. It turns on only the matching TabScript, redraws
	/// scrolled to the top, and slides the tab strip. If no adapter entry has this id, the previous
	/// position is kept.
	/// </summary>
	private void TabOnClick(int id)
	{
		currTab = id;
		for (int i = 0; i < adapter.Count; i++)
		{
			TabScript scr = adapter[i];
			if (scr.tabId == id)
			{
				tabIndexListDragNow = i;
			}
		}

		tabIndexListNow = tabIndexListDragNow;
		SwipeDetector.maxTab = adapter.Count;
		SwipeDetector.idTab = tabIndexListDragNow;

		foreach (Transform child in tabGroups)
		{
			var tab = child.GetComponent<TabScript>();

			if (tab.tabId == currTab)
			{
				tab.turnOn();
			}
			else
			{
				tab.turnOff();
			}
		}

		

		fillData(false);
		// Moves the strip left by 150 per position, starting from -300 and keeping y: position 0
		// gives x = -300, and position 2 gives -600.
		float y_coord = tabGroups.transform.localPosition.y;
		(tabGroups).transform.localPosition = new UnityEngine.Vector2((-300f - tabIndexListDragNow * 150f), y_coord);

	}


	void Start()
	{
		// Clearing this flag makes the first fillData request the item inventory instead of
		// drawing cached data.
		UserModel.getInstance().getAllItemUse = false;

		//Init data
		foreach (Transform child in tabGroups)
		{
			var script = child.GetComponent<TabScript>();
			// Each tab's click calls TabOnClick with that tab's own id, captured per loop
			// iteration.
			script.onClickCallback(delegate (object data) {
				TabOnClick(script.tabId);
			});
		}

		// Binds every cell. All cells get useItem for a click, and only ItemUseModel cells get the
		// x10 action. The cell for item id 12 is renamed HeroCard and starts that guide scene.
		viewList.howToUseCellData((GameObject go, object data) =>
		{
			var item = go.GetComponent<ItemUse>();
			item.initData((Creator)data);
			item.onClick = useItem;

			if (data is ItemUseModel)
			{
				item.onClickX10 = useItemX10;

				var useitem_cast = (ItemUseModel) data;
				if (useitem_cast.id == 12)
				{
					go.name = "HeroCard";
					GuideManager.getInstance().initGuideScene("HeroCard");
					
				}
				
			}
		});

		// Opens on TAB_ALL, which also triggers the first data request or draw.
		TabOnClick(0);
	}

	/// <summary>
	/// Builds the list for currTab from UserModel. If either the item or the stone inventory is not
	/// loaded, it sends one batched request instead and draws nothing; the ITEM_TUIDO and
	/// STONE_INVENTORY replies call it again. The LIST_SKIN_HERO action is built on every call but
	/// is sent only together with a missing inventory request.
	/// </summary>
	public void fillData(bool isUpdate = false)
	{
		// A refresh after an item use keeps the scroll position; a tab change returns to the top.
		isScrollToFirst = isUpdate ? false : true;
		listObj.Clear();

		var listActionAdd = new List<melrano.Action>();
		listActionAdd.Add(GGHttpRequest.Http.genAction(XConstant.LIST_SKIN_HERO, null));
		
		if (!UserModel.getInstance().getAllItemUse || !UserModel.getInstance().getAllStone)
		{

			if (!UserModel.getInstance().getAllItemUse)
			{
				listActionAdd.Add(GGHttpRequest.Http.genAction(XConstant.ITEM_TUIDO, null));
			}

			if (!UserModel.getInstance().getAllStone)
			{
				listActionAdd.Add(GGHttpRequest.Http.genAction(XConstant.STONE_INVENTORY, null));
			}

			if (listActionAdd.Count > 0)
			{
				GGHttpRequest.Http.sendSomeRequest(listActionAdd);
			}

		}
		else
		{
			

			if (currTab == TAB_ALL)
			{
				listObj.AddRange(UserModel.getInstance().getListObjItemUse());
				listObj.AddRange(UserModel.getInstance().getListObjStone());
				listObj.AddRange(UserModel.getInstance().getListObjStoneSoul());
				
				listObj.AddRange(UserModel.getInstance().getListObjHorse(null));
				listObj.AddRange(UserModel.getInstance().getListObjHorseSoul());
				listObj.AddRange(UserModel.getInstance().getListObjHorseEquip());
				listObj.AddRange(UserModel.getInstance().getListObjHorseFood());
				listObj.AddRange(UserModel.getInstance().getListObjScroll());
				listObj.AddRange(UserModel.getInstance().getListObjScrollFragment());
				listObj.AddRange(UserModel.getInstance().getListObjSkinSoul());
				listObj.AddRange(UserModel.getInstance().getListObjSkin());
			}
			else if (currTab == TAB_DAOCU)
			{
				listObj.AddRange(UserModel.getInstance().getListObjItemUse());

			}
			else if (currTab == TAB_STONE)
			{
				listObj.AddRange(UserModel.getInstance().getListObjStone());
				listObj.AddRange(UserModel.getInstance().getListObjStoneSoul());
			}
			else if (currTab == TAB_COPHU)
			{
				listObj.AddRange(UserModel.getInstance().getListObjCophu());
			}
			else if (currTab == TAB_NGUA)
			{
				listObj.AddRange(UserModel.getInstance().getListObjHorse(null));
				listObj.AddRange(UserModel.getInstance().getListObjHorseSoul());
				listObj.AddRange(UserModel.getInstance().getListObjHorseEquip());
				listObj.AddRange(UserModel.getInstance().getListObjHorseFood());
			}
			else if (currTab == TAB_GIAM_DINH)
			{
				listObj.AddRange(UserModel.getInstance().getListObjScroll());
				listObj.AddRange(UserModel.getInstance().getListObjScrollFragment());
			}
			else if (currTab == TAB_TRANGPHUC)
			{
				listObj.AddRange(UserModel.getInstance().getListObjSkinSoul());
				listObj.AddRange(UserModel.getInstance().getListObjSkin());
				
			}

			// The empty hint shows only when the current tab yields no entries.
			if (listObj.Count > 0)
				Util.hideGo(tipEmpty);
			else
				Util.showGo(tipEmpty);

			viewList.setAdapter(listObj, isScrollToFirst);
		}

	}

	// Update is called once per frame
	void Update()
	{
		// Follows swipes. SwipeDetector.idTab holds a position in adapter, and when the tab at
		// that position differs from currTab, that tab is selected as if clicked. Any exception in
		// this lookup, such as a position outside adapter, is swallowed, so the popup check below
		// still runs every frame.
		try
		{
			tabIndexListDragNow = SwipeDetector.idTab;
			var scr = adapter[tabIndexListDragNow];
			tabDragnow = scr.tabId;
			if (tabDragnow != currTab)
			{
				TabOnClick(tabDragnow);
			}

		}
		catch
		{

		}

		// SwipeDetector.isCheckPopup is set true only when the Transform found under CanvasPopup
		// has no children. This lookup is repeated every frame.
		var popup = GameObject.Find("CanvasPopup");

		int count_child_popup = 0;

		Transform s = popup.GetComponentInChildren<Transform>();

		count_child_popup = s.childCount;

		if (count_child_popup == 0)
		{
			SwipeDetector.isCheckPopup = true;
		}
		else
		SwipeDetector.isCheckPopup = false;


	}

	/// <summary>
	/// Dispatches a click by model type and, for ItemUseModel, by id. Most ids send a request whose
	/// reply is handled in ProcessKEvent; some open a popup or scene, and some only show a toast.
	/// Ids that match no branch fall through to ListChooseItem, the same request sent for 63–71 and
	/// 74–76. idItemUse is set in every branch except ScrollFragmentModel.
	/// </summary>
	public void useItem(object itemModel)
	{
		if (itemModel is ItemUseModel)
		{
			var itemUseModel = (ItemUseModel)itemModel;
			idItemUse = itemUseModel.id;

			// Ids up to 3 open one chest here; useItemX10 opens several.
			if (idItemUse <= 3)
			{
				GGHttpRequest.getInstance().ItemMoHom(idItemUse, 1);
			}
			else if (idItemUse == 12)
			{
				GGHttpRequest.getInstance().CallHero();
			}
			else if (idItemUse == 8)
			{
				// uong ruou
				GGHttpRequest.getInstance().UseRuou();
			}
			else if(idItemUse == 7)
			{

				GGHttpRequest.getInstance().UseShield();
			}
			else if (idItemUse == 9)
			{

				// loa
				PopupChatControl.ShowYoursefl(0, delegate (object data)
				{
					// The chat popup's callback redraws the list and keeps the scroll position.
					fillData(true);
				});

			}
			else if (idItemUse > 12 && idItemUse <= 20)
			{
				GGHttpRequest.getInstance().useItemCombo(idItemUse);
			}

			else if (idItemUse == 26
				|| idItemUse == 72)
			{
				// chuyen tu kn
				Chuyenhon_Scene.isNew = (idItemUse == 26) ? 0 : 1;
				// isNew is set just above, to 0 for id 26 and 1 for id 72, before the scene loads.
				LoadScene("ChuyenhonScene", false);
			}
			else if (idItemUse == 31 || idItemUse == 32)
			{
				Toast.show("Chức năng này đang tạm khóa", 1.5f);
			}
			else if (idItemUse >= 33 && idItemUse <= 41)
			{

				PopupMakeCophu.ShowYourself(idItemUse);

			}
			else if (idItemUse == 42)
			{
				Toast.show("Chức năng này đang tạm khóa", 1.5f);
			}
			else if (idItemUse == 43)
			{
				GGHttpRequest.getInstance().unlockBatquai();
			}
			else if (idItemUse == 11)
			{
				PopupChangeName.showYourSelf();

			}
			else if (idItemUse == 44)
			{
				Toast.show("Chức năng này đang tạm khóa", 1.5f);

			}
			else if ((idItemUse >= 63 && idItemUse <= 71) || (idItemUse >= 74 && idItemUse <= 76))
			{
				// The LIST_CHOSE_ITEM reply decides whether a choice popup is needed.
				GGHttpRequest.Http.ListChooseItem(idItemUse);
			}
			else if (idItemUse == 77)
			{
				PopupPhanraScript.showYourself();
			}
			else if (idItemUse == 78)
			{
				PopupDoiMllScript.showYourself();
			}
			else if (idItemUse == 79)
			{
				PopupTayKiNangScript.showYourself();
			}
			else if (idItemUse == 94)
			{
				PopupDoiNgocScript.showYourself();
			}
			else if (idItemUse == 95)
			{
				PopupThuHoiNguaScript.showYourself();
			}
			else if (idItemUse == 107)
			{
				PopupTruyenGiamDinhScript.showYourself();
			}

			else if (idItemUse == 109)
			{
				PopupThuHoiDaScript.showYourself();
			}

			else
				GGHttpRequest.Http.ListChooseItem(idItemUse);
		}
		else if (itemModel is HorseModel)
		{
			Debug.Log("Trieu hoi ngua");
			var hoseModel = (HorseModel)itemModel;
			idItemUse = hoseModel.id;

			// The CALL_HORSE reply looks up the horse soul by idItemUse, so idItemUse must hold
			// this horse id.
			GGHttpRequest.Http.CallHorse(hoseModel.id);
		}
		else if (itemModel is SkinModel)
		{
			var skinSoulModel = (SkinModel)itemModel;
			idItemUse = skinSoulModel.id;

			// The CALL_SKIN reply looks up the skin soul by idItemUse, which is set to this id.
			GGHttpRequest.Http.CallSkin(skinSoulModel.id);
		}
		else if (itemModel is ScrollFragmentModel) {
			var scrollFragment = (ScrollFragmentModel)itemModel;
			Debug.Log("-------- Fusion fragment scroll :" + scrollFragment.id);
			GGHttpRequest.Http.giamDinhCreateScroll(scrollFragment.id);
		}
	}

	/// <summary>
	/// Batch use, attached by the cell binder only to ItemUseModel cells. A chest with an id up to
	/// 3 opens min(10, chests held, matching keys held), where the key id is the chest id plus 3: 7
	/// chests and 4 keys give 4. Id 12 uses min(10, cards held). Any other id only shows a toast.
	/// </summary>
	public void useItemX10(object itemModel)
	{

		var itemUseModel_CA = (ItemUseModel)itemModel;
		idItemUse = itemUseModel_CA.id;

		if (idItemUse <= 3)
		{

			var numberItemX10 = 10;

			var itemUse = itemUseModel_CA;
			int soLuongRuong = itemUse.count;
			if (soLuongRuong <= 0)
			{
				Toast.show("Không đủ rương", 1.5f);
				return;
			}

			if (itemUse.count < numberItemX10)
			{
				numberItemX10 = itemUse.count; // lay so luong hien tai
			}

			// Key ids sit 3 above chest ids; the ITEM_MO_HOM reply decrements both ids using the
			// same offset.
			int itemIdChiaKhoaTuongUng = idItemUse + 3;
			// A key that is not in the list comes back as an empty model (count 0), so it counts as zero keys.
			ItemUseModel itemUseKey = UserModel.getInstance().getItemUse(itemIdChiaKhoaTuongUng);
			int soLuongChiaKhoa = itemUseKey.count;

			if (numberItemX10 > soLuongChiaKhoa)
			{
				numberItemX10 = soLuongChiaKhoa;
			}
			// This is zero here only when no keys are held, since the chest count was already
			// checked above.
			if (numberItemX10 <= 0)
			{
				Toast.show("Không đủ chìa khoá", 1.5f);
				return;
			}

			GGHttpRequest.getInstance().ItemMoHom(idItemUse, numberItemX10);
		}
		else if (idItemUse == 12)
		{
			int numberItemX10 = 10;
			var itemUse = itemUseModel_CA;
			int soLuongThe = itemUse.count;
			if (soLuongThe <= 0)
			{
				Toast.show("Không đủ thẻ tướng", 1.5f);
				return;
			}
			if (itemUse.count < numberItemX10)
			{
				numberItemX10 = itemUse.count;
			}

			GGHttpRequest.getInstance().callHeroCard(numberItemX10);
		}

		else
		{
			Toast.show("Đồ không hợp lệ", 1.5f);
		}

	}

	// dispatch message

	public void onOpenChest(CommonVector data)
	{
		// Plays the chest-opening effect under Util.CanvasPopupPanel. The reward popup and the
		// list refresh wait until the effect's animation callback fires.
		var prefabBundleCt = Util.createPrefab("Prefabs/Effects/Chest_open");
		var chestEffect = Instantiate(prefabBundleCt) as GameObject;
		chestEffect.transform.SetParent(Util.CanvasPopupPanel);
		chestEffect.transform.localScale = Vector2.one;
		GGAnimation ani = chestEffect.GetComponentInChildren<GGAnimation>();
		ani.mCallBack = new CallFunc(delegate (object hi)
		{
			PopupGif.ShowYourself(data);
			fillData(true);
		});
	}

	/// <summary>
	/// Subtracts numberUsed from the cached count and redraws with the scroll kept, without waiting
	/// for a fresh inventory.
	/// </summary>
	public void useItemDone(int id, int numberUsed = 1)
	{
		var item = UserModel.getInstance().getItemUse(id);
		item.count -= numberUsed;
		fillData(true);
	}

	/// <summary>
	/// Callback for PopupChooseItem; it sends the picked option for the last item used, with a
	/// quantity of 1.
	/// </summary>
	public void chooseItem(int createType, int itemChoose)
	{
		GGHttpRequest.Http.UseItemChoose(idItemUse, 1, createType, itemChoose);
	}

	/// <summary>
	/// Waits 0.1 s, then redraws from the top; it runs after a skin call, right after the skin list
	/// request is sent.
	/// </summary>
	IEnumerator delayFillData()
	{
		yield return new WaitForSeconds(0.1f);  // delay
		fillData(false);
	}

	//Nhan duoc du lieu su kien tu be gui xuong
	public override void ProcessKEvent(int actionId, byte[] data)
	{
		// Handles replies by action id. Most branches parse a CommonVector with numbers in aLong
		// and text in aString, update UserModel, then redraw.
		base.ProcessKEvent(actionId, data);

		if (actionId == XConstant.ITEM_MO_HOM)
		{
			var t = GGHttpRequest.parse<CommonVector>(data);//;
			var longList = t.aLong;
			// aLong[0] is how many chests were opened. The rest is the reward list, copied without
			// that first value into a new vector for the effect. The chest and its key (id plus 3)
			// each lose that many: 4 opened from chest 2 removes 4 from item 2 and 4 from item 5.
			int so_luong_item_su_dung = (int)longList[0];

			CommonVector dataCV = new CommonVector();
			dataCV.aString.AddRange(t.aString);
			dataCV.aLong.AddRange(longList.GetRange(1, longList.Count - 1));
			onOpenChest(dataCV);
			
			useItemDone(idItemUse, so_luong_item_su_dung);
			useItemDone(idItemUse + 3, so_luong_item_su_dung);
			
		}
		else if (actionId == XConstant.ITEM_CALL_HERO)
		{

			var t = GGHttpRequest.parse<CommonVector>(data);//;
			int type = (int)t.aLong[0];
			int heroId = (int)t.aLong[1];

			// Type 2 stores the hero as soul: aLong[2] is written onto a shallow copy of the
			// database hero. Any other type adds the hero itself. The same type goes to the popup,
			// which adds a note for 2.
			if (type == 2)
			{
				int soul = (int)t.aLong[2];
				int soulNeed =	(int) t.aLong[3];
				HeroModel mHero = GGDataBase.getInstanse().getHero(heroId).ShallowCopy();
				mHero.soul = soul;
				UserModel.getInstance().addHeroSoul(mHero);
			}
			else
			{
					UserModel.getInstance().addHero(heroId); // them tuong
			}
			PopUpCallHero.ShowYourself(heroId, type);
			useItemDone(idItemUse, 1);
		}
		else if (actionId == XConstant.ITEM_SHIELD)
		{
			
			var t = GGHttpRequest.parse<CommonVector>(data);//;
			// The shield countdown is stored as the reply gives it.
			UserModel.getInstance().countDownShield = t.aLong[0];
			
			
			
			Toast.show("Dùng khiên thành công", 1.5f);
			useItemDone(idItemUse, 1);

		}
		else if (actionId == XConstant.ITEM_COMBO)
		{

			var t = GGHttpRequest.parse<CommonVector>(data);//;
			PopupGif.ShowYourself(t);
			useItemDone(idItemUse, 1);

		}
		else if (actionId == XConstant.ITEM_UONG_RUOU)
		{
			var t = GGHttpRequest.parse<CommonVector>(data);//;
			UserModel.getInstance().baseInfo.strength = (int)t.aLong[0];
			UserModel.getInstance().baseInfo.strengthCD = (int)t.aLong[1];
			Toast.show("Uống rượu thành công", 1.5f);
			useItemDone(idItemUse, 1);
		}
		else if (actionId == XConstant.UNLOCK_BATQUAI)
		{
			var t = GGHttpRequest.parse<CommonVector>(data);//;
			int currN = (int)t.aLong[0];
			string Maintain_Hero = t.aString[0];
			Toast.show("Mở khóa thành công một vị trí trong Bát quái trận!", 1.5f);

			// Overwrites the first subTeam entry with the returned string, and sets the item count
			// to the server's value instead of subtracting.
			UserModel.getInstance().subTeam[0] = Maintain_Hero;
			// update item
			UserModel.getInstance().getItemUse(idItemUse).count = currN;
			fillData(true);

		}
		else if (actionId == XConstant.ITEM_TUIDO
			    || actionId == XConstant.STONE_INVENTORY)
		{

			// Draws only when both inventory flags are set; otherwise it waits for the other
			// reply. This redraw scrolls to the top.
			if (UserModel.getInstance().getAllItemUse && UserModel.getInstance().getAllStone)
				fillData();
		}
		else if (actionId == XConstant.LIST_CHOSE_ITEM)
		{

			var t = GGHttpRequest.parse<CommonVector>(data);

			// An empty list means there is nothing to choose, so the item is used at once with -1
			// for both choice fields. Otherwise the choice popup later calls chooseItem.
			if (t.aLong.Count <= 0)
			{
				GGHttpRequest.Http.UseItemChoose(idItemUse, 1, -1, -1);
			}
			else
			{
				List<RewardModel> listItem =
					RewardModel.parseListReward(t.aLong, true);
				PopupChooseItem.ShowYourSelf(idItemUse, listItem, this.chooseItem);
			}
		}
		else if (actionId == XConstant.USE_ITEM_INVENTORY)
		{
			// sử dụng thành công
			var t = GGHttpRequest.parse<CommonVector>(data);
			// The first two values are the used item id and a count; useItemDone gets its default
			// of 1. Both values are removed before the rest goes to the chest effect as rewards.
			int idItemUseTemp = (int)t.aLong[0];
			int usedTempp = (int)t.aLong[1];
			// remove so va item id tu mang
			useItemDone(idItemUseTemp);

			t.aLong.RemoveRange(0, 2);
			// tiep tuc mo hom
			onOpenChest(t);
		}
		//Process event CallHorse
		else if (actionId == XConstant.CALL_HORSE)
		{
			CommonVector temp = GGHttpRequest.parse<CommonVector>(data);
			var horse = UserModel.getInstance().getHorseSoul(idItemUse);
			// The soul count from the reply replaces the stored one. A level 1 copy of the
			// database horse is then added before the effect plays, and the effect's callback
			// redraws.
			horse.numberSoul = (int)temp.aLong[0];

			HorseModel mhouse = (HorseModel)GGDataBase.DB.getHorse(horse.resKey).ShallowCopy(); // sao chep ma;
			mhouse.creatorType = Creator.HORSE;
			mhouse.level = 1;
			UserModel.getInstance().addHorse(mhouse);

			EffectCallHorse.ShowYourself(mhouse.id, delegate ()
			{
				fillData(true);
			});

		}
		else if (actionId == XConstant.CALL_SKIN)
		{
			CommonVector temp = GGHttpRequest.parse<CommonVector>(data);
			var skinSoulModel = UserModel.getInstance().getSkinSoul(idItemUse);
			// aLong[0] is the expiry stored on the new skin, and aLong[1] is the remaining soul
			// count. The item flag is cleared and the skin list re-requested, then the redraw
			// waits 0.1 s through delayFillData.
			long expired = temp.aLong[0];
			skinSoulModel.number = (int)temp.aLong[1];
			// update skin;
			UserModel.getInstance().getAllItemUse = false;
			GGHttpRequest.getInstance().getListSkintoHero();

			SkinModel newSkin = (SkinModel)GGDataBase.DB.getSkin(skinSoulModel.id).ShallowCopy();
			newSkin.creatorType = Creator.SKIN_HERO2;
            newSkin.expired = expired;
			UserModel.getInstance().addSkin(newSkin);
			StartCoroutine(delayFillData());
			PopUpCallSkin.ShowYourself(skinSoulModel.id, 1);
		}
		else if (actionId == XConstant.GIAMDINH_CREATE_SCROLL)
		{
			CommonVector temp = GGHttpRequest.parse<CommonVector>(data);
			// Only the message in aString[0] is used.
			int giamdinhScroll = (int) temp.aLong[0];
			string msg = temp.aString[0];
			Toast.show(msg, 1.5f);
		}
		else if (actionId == XConstant.GIAMDINH_LIST_SCROLL_ITEM)
		{
			fillData(true);
		}
		else if (actionId == XConstant.SPLIT_HOANGKIM_RESULT)
		{
			// chia thinh khoa
			Debug.Log("bbbbbb");
			// Redraws from cached data without clearing any flag.
			fillData(true);
		}
		else if (actionId == XConstant.SPLIT_HERO_RESULT)
		{
			// chia thinh khoa
			UserModel.getInstance().getAllItemUse = false;
			Debug.Log("aaaaaaa");
			// Clearing getAllItemUse turns this fillData into an inventory request, and the list
			// is redrawn when ITEM_TUIDO returns. The later branches that clear the flag work the
			// same way.
			fillData(true);
		}
		else if (actionId == XConstant.TAYDIEM_MAHOA_RESULT)
		{
			UserModel.getInstance().getAllItemUse = false;
			fillData(true);
		}
		else if (actionId == XConstant.THE_DOINGOC_RESULT)
		{
			UserModel.getInstance().getAllItemUse = false;
			fillData(true);
		}
		else if (actionId == XConstant.THUHOI_NGUA_RESULT)
		{
			UserModel.getInstance().getAllItemUse = false;
			fillData(true);
		}
		else if (actionId == XConstant.TRANSFER_IDENTIFY_ITEM)
		{
			UserModel.getInstance().getAllItemUse = false;
			fillData(true);
		}else if (actionId == XConstant.CALL_CARD_HERO)
		{
			CommonVector temp = GGHttpRequest.parse<CommonVector>(data);
			
			// aLong holds triples of (type, hero id, amount): 6 values give two heroes and remove
			// 2 cards. Type 2 adds the amount as soul to a copy of the hero; other types add the
			// hero.
			int numberReward =temp.aLong.Count;
			
			

			List<CallHeroModel> listResult = new List<CallHeroModel>();

			for ( int i = 0; i < numberReward; )
			{
				
				int typeHeroNormal = (int)temp.aLong[i];
				int idHero_ = (int)temp.aLong[i + 1];
				int numberCardReciept = (int) temp.aLong[i + 2];                    

				
				
				CallHeroModel newHero = new CallHeroModel();
				newHero.hero =  GGDataBase.getInstanse().getHero(idHero_);
				if(typeHeroNormal == 2){
					newHero.isSoul = true;
				}else{
					newHero.isSoul = false;
				}
				
				if(typeHeroNormal == 2){
					HeroModel heroScr = GGDataBase.getInstanse().getHero(idHero_).ShallowCopy();
					heroScr.soul = numberCardReciept;
					UserModel.getInstance().addHeroSoul(heroScr);
				}else{
					UserModel.getInstance().addHero(idHero_);
				}
				
				
				listResult.Add(newHero);
				i += 3;

			}

			PopupListHeroCallScript.showYourSelf(listResult);
			useItemDone(idItemUse, (int)numberReward / 3);


		}
		else if (actionId == XConstant.RECOVERY_HERO_SOUL_RESULT)
		{
			UserModel.getInstance().getAllItemUse = false;
			Debug.Log("aaaaaaa");
			fillData(true);
		}
		else if (actionId == XConstant.SPLIT_STONE_HERO_RESULT)
		{
			UserModel.getInstance().getAllItemUse = false;
			// This result also clears the stone flag, so both inventories are requested again.
			UserModel.getInstance().getAllStone = false;
			Debug.Log("aaaaaaa");
			fillData(true);
		}
	}
}
