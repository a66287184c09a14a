/*
 * Shows one item's name, description, icon and owned count in a popup, with optional use and
 * use-x10 buttons whose clicks go to caller-supplied callbacks. initData picks the text, icon and
 * visible buttons by the item's runtime model type, its id and its creatorType. After each use,
 * ProcessKEvent receives the server result for that action. It lowers m_CountItem by the amount
 * the result implies, redraws the count and hides the popup once the count reaches zero or below.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using melrano;

public class PopupItemView :GameStateListener
{
	public Text labelName;
	public Text labelDesc;
	public ItemUIScript iconItem;
	public GameObject btnPanel;
	public GameObject m_Btn_Use;
	public GameObject m_Btn_UseX10;
	private OnPublicDataCallback useItemCallback;
 	private OnPublicDataCallback useItemCallbackX10;
	private Creator dataItem;
	private int m_CountItem;

	// Use this for initialization
	void Start ()
	{
	}

	// Update is called once per frame
	void Update ()
	{
	}

	/// <summary>
	/// This overload has no count, so it passes -1 and the icon's count text is cleared.
	/// </summary>
	public void initData (Creator mItem, bool isUse, OnPublicDataCallback callback = null, OnPublicDataCallback callbackX10 = null, string labelItemUse = "Sử dụng",string labelItemUse10 = "Sử dụng x10")
	{
		m_Btn_Use.GetComponentInChildren<Text> ().text = labelItemUse;
		m_Btn_UseX10.GetComponentInChildren<Text> ().text = labelItemUse10;
		initData (mItem, isUse, -1, callback, callbackX10,labelItemUse,labelItemUse10);
	}


	/// <summary>
	/// countItem is kept in m_CountItem as the baseline that ProcessKEvent lowers; -1 means no
	/// count is shown.
	/// </summary>
	public void initData (Creator mItem, bool isUse, int countItem, OnPublicDataCallback callback = null, OnPublicDataCallback callbackX10 = null, string labelItemUse = "", string labelItemUse10 = "")
	{
		dataItem = mItem;
		m_CountItem = countItem;
		m_Btn_Use.GetComponentInChildren<Text> ().text = labelItemUse;
		m_Btn_UseX10.GetComponentInChildren<Text> ().text = labelItemUse10;

		// With isUse, both buttons start hidden and the type checks below reveal only those that
		// apply; without it the whole panel is hidden and the callbacks are cleared, so UseItem
		// does nothing.
		if (isUse) {
			Util.showGo (btnPanel);
			useItemCallback = callback;
			useItemCallbackX10 = callbackX10;
			Util.hideGo (m_Btn_Use);
			Util.hideGo (m_Btn_UseX10);
		} else {
			Util.hideGo (btnPanel);
			useItemCallback = null;
			useItemCallbackX10 = null;
		}

		labelName.text = mItem.name;
		if (mItem is ItemUseModel) {
			if (mItem.id >= 13 && mItem.id <= 17) {
				labelDesc.text = "Túi quà";
			} else {
				labelDesc.text = mItem.desc;
			}
			iconItem.setItemAllTexture (1, mItem.resKey, -1,-1,false);
			int id = mItem.id;
			// Ids 1 to 3 and 12 get both buttons; every other ItemUseModel gets only the
			// single-use button.
			if ((id >= 1 && id <= 3) || id ==12) {
				Util.showGo (m_Btn_Use);
				Util.showGo (m_Btn_UseX10);
			} else {
				Util.showGo (m_Btn_Use);
			}


		} else if (mItem is GemModel) {
			labelDesc.text = mItem.desc;
			iconItem.setItemAllTexture (2, mItem.resKey, -1,-1,false);

		} else if (mItem is StoneModel) {
			StoneModel m = (StoneModel)mItem;
			labelDesc.text = m.desc;
			iconItem.setStoneAllTexture (m.creatorType, m.resKey, m.level);
		} else if (mItem is HorseModel) {
			HorseModel m = (HorseModel)mItem;
			// Only creatorType 19 can show the use button, and only when isUse; the description is
			// left as set before for creatorTypes other than 19 or 101.
			if (mItem.creatorType == 19 && isUse) {
				Util.showGo (m_Btn_Use);
			}
			if (mItem.creatorType == 19) {
				labelDesc.text = m.desc_horse_soul;
			} else if (mItem.creatorType == 101) {
				labelDesc.text = m.desc;				
			}
			iconItem.setItemAllTexture (mItem.creatorType, mItem.resKey, -1,-1,false);

		} else if (mItem is SkinModel) {
			SkinModel m = (SkinModel)mItem;
			HeroModel hero = GGDataBase.getInstanse().getHero(m.idHero);

			// creatorType 23 gets the use button and fragment wording; every other skin forces
			// countItem to -1, so no count is drawn for it.
			if (mItem.creatorType == 23) {
				Util.showGo (m_Btn_Use);
				string desc = "- Dùng cho " + ((HeroModel)hero).name + ".\n - Cần 10 mảnh hợp thành trang phục hoàn chỉnh.";
				labelDesc.text = desc;
				labelName.text = "Mảnh trang phục " + m.name;
			} else{
				string desc = "- Dùng cho " + ((HeroModel)hero).name + ".\n - Vào màn hình tướng để sử dụng.";
				labelDesc.text = desc;
				labelName.text = "Trang phục " + m.name;
				Util.showGo (iconItem.gameObject);
				countItem = -1;
			}
			// Unlike the other branches, this one passes the skin's id rather than resKey.
			iconItem.setItemAllTexture (mItem.creatorType, m.id, -1,-1,false);

		} else if (mItem is ScrollModel) {
			ScrollModel mScroll = (ScrollModel)mItem;
			Util.hideGo (m_Btn_Use);
			labelDesc.text = mScroll.desc;
			iconItem.setItemAllTexture (mItem.creatorType, mItem.resKey, -1,mItem.typeMaterial,false);
		} else if (mItem is ScrollFragmentModel) {
			ScrollFragmentModel mScroll = (ScrollFragmentModel)mItem;
			Util.showGo (m_Btn_Use);
			labelDesc.text =  mScroll.desc;
			iconItem.setItemAllTexture (mItem.creatorType, mItem.resKey, -1,mItem.typeMaterial,false);
		} else {
			labelDesc.text = mItem.desc;
			iconItem.setItemAllTexture (mItem.creatorType, mItem.resKey, -1,mItem.typeMaterial,false);
		}

		if (countItem >= 0) {
			iconItem.fillTextNum (countItem);
		} else {
			iconItem.fillTextString (string.Empty);
		}
		// The guide scene starts only after the show tween finishes, and only for id 12.
		GetComponent<TweenPopup> ().onShow ((data)=>{
			if(mItem.id == 12){
				GuideManager.getInstance().initGuideScene("UseHeroCard");
			}
		});
	}

	public void UseItem ()
	{
		if (useItemCallback != null) {
			useItemCallback (dataItem);
		}
		// After the callback, ids 63–71 and 74–76 close immediately; other items stay open until
		// ProcessKEvent sees their count reach zero.
		if ((dataItem.id >= 63 && dataItem.id <= 71) || (dataItem.id >= 74 && dataItem.id <= 76 )) {
			CloseClick ();
		}
	}

	public void UseItemX10 ()
	{
		if (useItemCallbackX10 != null) {
			useItemCallbackX10 (dataItem);
		}
	}

	public void CloseClick ()
	{
		this.GetComponent<TweenPopup> ().onHide ();
	}

	public static void ShowYourself (Creator mItem, bool isUse, OnPublicDataCallback callback = null, OnPublicDataCallback callbackX10 = null, string labelItemUse = "Sử dụng", string labelItemUse10 = "Sử dụng x10")
	{
		GameObject prefab = Util.createPrefab ("Prefabs/ItemUseScene/PopupItemView");
		GameObject popup = GameObject.Instantiate (prefab) as GameObject;
		popup.transform.SetParent (Util.CanvasPopupPanel);
		popup.GetComponent<PopupItemView> ().initData (mItem, isUse, callback, callbackX10, labelItemUse, labelItemUse10);
	}

	public static void ShowYourself (Creator mItem, bool isUse, int countItem, OnPublicDataCallback callback = null, OnPublicDataCallback callbackX10 = null, string labelItemUse = "Sử dụng", string labelItemUse10 = "Sử dụng x10")
	{
		GameObject prefab = Util.createPrefab ("Prefabs/ItemUseScene/PopupItemView");
		GameObject popup = GameObject.Instantiate (prefab) as GameObject;
		popup.transform.SetParent (Util.CanvasPopupPanel);
		popup.GetComponent<PopupItemView> ().initData (mItem, isUse, countItem, callback, callbackX10, labelItemUse, labelItemUse10);
	}

	/// <summary>
	/// The base handler runs first; each branch below changes m_CountItem by how much the result
	/// used and closes the popup at zero or below.
	/// </summary>
	public override void ProcessKEvent (int actionId, byte[] data)
	{
		base.ProcessKEvent (actionId, data);
		if (actionId == XConstant.ITEM_MO_HOM) {
			CommonVector commonVector = GGHttpRequest.parse<CommonVector> (data);
			List<long> lstReward = commonVector.aLong;
			
			// The first long gives the amount used, for example 5 with a count of 12 leaves 7.
			int id = (int)lstReward [0];
			m_CountItem -= id;
			iconItem.fillTextNum (m_CountItem);
			if (m_CountItem <= 0) {
				CloseClick ();
			}
		}else if (actionId == XConstant.ITEM_CALL_HERO ||
			actionId == XConstant.ITEM_UONG_RUOU ||
			actionId == XConstant.ITEM_SHIELD ||
			actionId == XConstant.ITEM_COMBO) {
			m_CountItem -- ;
			iconItem.fillTextNum (m_CountItem);
			if (m_CountItem <= 0) {
				CloseClick ();
			}
		}else if(actionId == XConstant.CALL_SKIN){
			CloseClick ();
		} else if ( actionId == XConstant.CALL_CARD_HERO ) {
			CommonVector commonVector = GGHttpRequest.parse<CommonVector> (data);
			// Each called card takes three longs, so 30 longs means 10 cards.
			int m_CardCall = commonVector.aLong.Count / 3 ;
			m_CountItem -= m_CardCall;
			iconItem.fillTextNum (m_CountItem);
			if (m_CountItem <= 0) {
				CloseClick ();
			}
		} else if ( actionId == XConstant.CALL_HORSE ) {
			CloseClick ();	
		} else if (actionId == XConstant.TRANSFER_IDENTIFY_ITEM||
				actionId == XConstant.SPLIT_HERO_RESULT||
				actionId == XConstant.SPLIT_HOANGKIM_RESULT||
				actionId == XConstant.TAYDIEM_MAHOA_RESULT ||
				actionId == XConstant.THE_DOINGOC_RESULT ||
			    actionId == XConstant.THUHOI_NGUA_RESULT ||
				actionId == XConstant.RECOVERY_HERO_SOUL_RESULT ||
			   actionId == XConstant.SPLIT_STONE_HERO_RESULT) {
			m_CountItem --;
			iconItem.fillTextNum (m_CountItem);
			if (m_CountItem <= 0) {
				CloseClick ();
			}
		} else if (actionId == XConstant.GIAMDINH_LIST_SCROLL_ITEM) {
			if (dataItem is ScrollFragmentModel) {
				ScrollFragmentModel m = (ScrollFragmentModel)dataItem;
				int idSelected = m.id;
				ListPbScroll pb = GGHttpRequest.parse<ListPbScroll> (data);
				List<PbScroll> listScroll = pb.aScroll;
				// -999 marks "not found": only a scroll with the selected id and type 4 replaces
				// it. Otherwise the current count is kept, though the close check still runs.
				int count = -999;
				for (int i = 0; i < listScroll.Count; i ++) {
					PbScroll itemPb = listScroll [i];
					int id = itemPb.id;
					int num = itemPb.number;
					int type = itemPb.type;
					Debug.Log ("-----------  ItemView Id scroll: " + id + " type: " + type + "  number: " + num);
					if (idSelected == id && type == 4) {
						count = num;
						break;
					}
				}
				if (count >= 0) {
					m_CountItem = count;
					iconItem.fillTextNum (count);
				}
				if (m_CountItem <= 0) {
					CloseClick ();
				}
			}
		}
	}
}
