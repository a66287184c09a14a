/*
 * Runs the step-by-step tutorial overlays, stored per account and per server as PlayerPrefs flags.
 * Each screen calls initGuideScene with its own name. That method picks the first unfinished guide
 * in a fixed order and forwards the name to that guide's method. The guide method spotlights one
 * control through createClone and may add a help bubble through createHelp. Handlers on the
 * spotlight copy or wrap the original control's callbacks, so a click does the real action, marks
 * the guide done or starts the next step. lastGuidePanel, currentScript and the lazily loaded
 * preGuide prefab are the state these steps share.
 */
using UnityEngine.Events;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class GuideManager
{

	/// <summary>
	/// The GameSelectGuide prefab, loaded on the first initGuideScene call; createClone and
	/// createPopupGuide need it to be set.
	/// </summary>
	private Object preGuide;
    private static GuideManager instance;
	/// <summary>
	/// The overlay made by the latest createClone; createHelp parents bubbles under it and one step
	/// destroys it directly.
	/// </summary>
	private GameObject lastGuidePanel ;

    /// <summary>
    /// Suffixes for the PlayerPrefs keys that getGuide and setGuideDone build; a stored value of 1
    /// means that guide is finished.
    /// </summary>
    public static string GUIDE_ALL_DONE = "guide_clear";
    public static string GUIDE_THAM_HIEM = "thamhiem";
	public static string GUIDE_CALL_HERO = "moTuong";
	public static string GUIDE_EQUIP_HERO = "equipHero";
	public static string GUIDE_EQUIP_ITEM_HERO = "equipItemHero";
	public static string GUIDE_UPGRADE_ITEM_HERO = "upgradeItemHero";
	public static string GUIDE_SORT_HERO = "sortHero";

	/// <summary>
	/// These keys are checked for the HomeScene branch of initGuideScene; setGuideDoneFist does not
	/// set them.
	/// </summary>
	public static string GUIDE_RECEIVE_BOX = "GUIDE_RECEIVE_BOX";
	public static string GUIDE_SPIN_ITEM = "GUIDE_SPIN_ITEM";
	public static string GUIDE_UNLOCK_PVP = "GUIDE_UNLOCK_PVP";
	public static string GUIDE_UNLOCK_CLAN = "GUIDE_UNLOCK_CLAN";
	public static string GUIDE_SKILL_HERO = "GUIDE_SKILL_HERO";

    /// <summary>
    /// Name of the last screen passed to initGuideScene, so a repeat call for the same screen does
    /// nothing.
    /// </summary>
    public string currentScript = string.Empty;

    public GuideManager()
    {
    }

    /// <summary>
    /// Lazy singleton; resetData clears it, which also drops preGuide, lastGuidePanel and
    /// currentScript.
    /// </summary>
    public static GuideManager getInstance()
    {
        if (instance == null)
        {
            instance = new GuideManager();
        }
        return instance;
    }

	public GameObject createClone(string goName)
    {
		return createClone (GameObject.Find (goName));
    }

	/// <summary>
	/// Puts a fresh overlay on the popup canvas and records it as lastGuidePanel. It gets the
	/// spotlight object from setGuideMission, moves that object onto the target's canvas position
	/// and attaches an arrow. It returns the spotlight object, not the overlay. Callers copy the
	/// target's component fields onto it, so clicking the spotlight acts like clicking the target.
	/// </summary>
	public GameObject createClone(GameObject target)
    {
		GameObject clone = Object.Instantiate(preGuide) as GameObject;
		lastGuidePanel = clone;
		clone.transform.parent = Util.CanvasPopupPanel;
        GameSelectGuide gval = clone.GetComponent<GameSelectGuide>();
		// The callback passed here destroys this overlay.
		GameObject buttonTartget = gval.setGuideMission(target, delegate(object o) { 
			// remove canvas guide
			Object.Destroy(clone);
		}, null);
		// make this button control
		CanvasScaler canvasScaler = Util.CanvasPopupPanel.GetComponent<CanvasScaler> ();
		// Converts the target's world position into the popup canvas's anchored space, so the
		// spotlight sits over the real control.
		Vector3 posBtn = Util.WorldToCanvasPoint (canvasScaler, target.transform.position);
		buttonTartget.GetComponent<RectTransform> ().anchoredPosition = posBtn;
		
		gval.placeUIArrow (buttonTartget.transform,buttonTartget.GetComponent<RectTransform>(), Vector2.zero, string.Empty);
		return buttonTartget;
    }

	public GameObject createPopupGuide()
	{
		GameObject clone = Object.Instantiate(preGuide) as GameObject;
		clone.transform.parent = Util.CanvasPopupPanel;
		GameSelectGuide gval = clone.GetComponent<GameSelectGuide>();
		return clone;
	}

	/// <summary>
	/// Needs an earlier createClone, because the bubble is parented under lastGuidePanel and goes
	/// away with that overlay.
	/// </summary>
	public GameObject createHelp(Vector2 pos, string msg)
	{
		Transform clonePopupPanel = null;

		GameObject clone = Object.Instantiate(Util.createPrefab("Prefabs/Guide/HelpGuide")) as GameObject;
		clonePopupPanel = clone.transform;
		// Util.ResetPopupTrans is set to the bubble's transform before showHelp places it at pos.
		clonePopupPanel.SetParent(lastGuidePanel.transform);
		Util.ResetPopupTrans = clonePopupPanel;
		clonePopupPanel.GetComponent<ArrowGuide>().showHelp ( pos,  msg); 
		return clone;
	}
	
	/// <summary>
	/// Home spotlights ButtonDanTran. The sort-card screen spawns the GuideSortHero prefab instead
	/// and marks the guide done as soon as it is shown.
	/// </summary>
	public void guideSortHero(string scriptName)
	{
		if (scriptName.Equals ("HomeScene")) {
			// button menu hero
			GameObject target = GameObject.Find ("ButtonDanTran").gameObject;
			GameObject clone = createClone (target);
		} else if (scriptName.Equals ("SortCardScene")) {
			// trang scene
			GameObject clone = Object.Instantiate(Util.createPrefab("Prefabs/Guide/GuideSortHero"),Util.CanvasPopupPanel) as  GameObject;

			setGuideDone(GUIDE_SORT_HERO);
		}
	}

	/// <summary>
	/// Three steps: from the receive-hero screen to ButtonThanh, then to the second hero slot on
	/// home, then to the first hero in the list popup.
	/// </summary>
	public void guideEquipHero(string scriptName)
	{
		if (scriptName.Equals ("ReceiveHero")) {

			// button bag
			PopupItemView popup = GameObject.FindObjectOfType<PopupItemView>();
			// Any open item popup is closed first so it cannot hide the spotlighted button.
			if(popup != null)
			{
				Object.Destroy(popup.gameObject);
			}
			GameObject target = GameObject.Find ("ButtonThanh").gameObject;
			GameObject clone = createClone (target);
		} else if (scriptName.Equals ("HomeScene")) {
			// home
			// xung hang
			GameObject target = GameObject.Find ("HeroEquip (1)").gameObject;

			GameObject clone = createClone (target);
			HeroEquipScript mEquip = clone.GetComponent<HeroEquipScript>();
			HeroEquipScript mEquip2 = target.GetComponent<HeroEquipScript>();
			mEquip.onAddClickCB =  mEquip2.onAddClickCB;
			mEquip.slotIndex = mEquip2.slotIndex;
			mEquip.isMe = mEquip2.isMe;
			
			// This replaces the callback copied just above: it runs the original slot callback
			// with the original slot index and then destroys the overlay by its instance name.
			mEquip.onAddClickCB = delegate(object obj) {
				mEquip2.onAddClickCB.Invoke(mEquip2.slotIndex);
				Object.Destroy(GameObject.Find("GameSelectGuide(Clone)").gameObject);
			};
			createHelp(new Vector2(100,-138), "Chọn tướng xuất trận nào");
		} else if (scriptName.Equals ("PopupListHeroScript")) {
			// popup lisk hero
			// xung hang
			GameObject target = GameObject.Find ("item_0").gameObject;
			
			GameObject clone = createClone (target);
			clone.GetComponent<CardHeroItemScript>().onItemClickCallback = target.GetComponent<CardHeroItemScript>().onItemClickCallback;
			// Marked done when the spotlight appears, before the player picks a hero.
			setGuideDone(GUIDE_EQUIP_HERO);
		}
	}

	/// <summary>
	/// Leads from the world map and home to the hero card item, then to its use button.
	/// </summary>
	public void guideCallHero(string scriptName)
	{
		if (scriptName.Equals ("WorldMapScene")) {
			GameObject target = GameObject.Find ("ButtonThanh").gameObject;
			
			GameObject clone = createClone (target);
		} else if (scriptName.Equals ("HomeScene")) {
			GameObject target = GameObject.Find ("ButtonTuido").gameObject;
			GameObject clone = createClone (target);
		} else if (scriptName.Equals ("HeroCard")) {

			GameObject target = GameObject.Find ("HeroCard").gameObject;
			GameObject clone = createClone (target);
			// The clone gets the original card's item and click handler, plus a listener that
			// removes the overlay.
			clone.GetComponent<ItemUse>().initData(target.GetComponent<ItemUse>().mItem);
			clone.GetComponent<ItemUse>().onClick = target.GetComponent<ItemUse>().onClick;
			clone.GetComponentInChildren<Button>().onClick.AddListener(delegate {
				Object.Destroy(GameObject.Find("GameSelectGuide(Clone)").gameObject);
			});

			createHelp(new Vector2(100,-138), "Hãy dùng thẻ tướng để chiêu mộ tướng lĩnh");
		} else if (scriptName.Equals ("UseHeroCard")) {
			// xung hang
			setGuideDone(GUIDE_CALL_HERO);
			// The guide is already marked done here, so a later screen change moves on to the next
			// guide in initGuideScene.
			GameObject target = GameObject.Find ("ButtonUseItem").gameObject;
			GameObject clone = createClone (target);
			// resize
			clone.GetComponent<RectTransform>().sizeDelta = new Vector2(180, 60);

		}
	}

    /// <summary>
    /// First guide: home spotlights ButtonVuotai with a welcome bubble, then the current map, then
    /// the attack button, whose click marks the guide done.
    /// </summary>
    public void guideThamHiem(string scriptName)
    {
        if (scriptName.Equals("HomeScene"))
        {
            GameObject target = GameObject.Find("ButtonVuotai").gameObject;
            GameObject clone = createClone(target);
            createHelp(new Vector2(165, -200), "Chào mừng bạn đến với Đả Tam Quốc. Tôi sẽ hướng dẫn bạn khám phá thế giới tam quốc");
        }
        else if (scriptName.Equals("MapMission"))
        {
            GameObject target = GameObject.Find("CurrentMap").gameObject;
            GameObject clone = createClone(target);
            clone.GetComponent<Button>().onClick.AddListener(delegate
            {
            });
        }
        else if (scriptName.Equals("PopupMapMission"))
        {
            GameObject target = GameObject.Find("AttackButton").gameObject;
            GameObject clone = createClone(target);
            clone.GetComponent<Button>().onClick.AddListener(delegate
            {
                setGuideDone(GUIDE_THAM_HIEM);
            });
        }
    }

	/// <summary>
	/// Chain of steps: hero slot on home, equipment tab and quick-equip button in the hero popup,
	/// an equipped item, the upgrade button, then close.
	/// </summary>
	public void guideEquipItemHero(string scriptName)
	{
		
		if (scriptName.Equals ("HomeScene")) {
			// home
			GameObject target = GameObject.Find ("HeroEquip").gameObject;
			
			GameObject clone = createClone (target);
			HeroEquipScript mEquip = clone.GetComponent<HeroEquipScript>();
			HeroEquipScript mEquip2 = target.GetComponent<HeroEquipScript>();
			mEquip.onAddClickCB =  mEquip2.onAddClickCB;
			mEquip.slotIndex = mEquip2.slotIndex;
			mEquip.idHero = mEquip2.idHero;
			mEquip.isMe = mEquip2.isMe;
			
			mEquip.onHeroClickCallback (mEquip2.onHeroClickCB);

			createHelp(new Vector2(100,-138), "Bạn có thể chọn tướng để nâng cấp");
		} else if (scriptName.Equals ("PopupHeroEquip")) {
			GameObject target = GameObject.Find ("TabTrangBi").gameObject;
			
			GameObject clone = createClone (target);
			// Clicking the tab clone switches the real popup to tab 0 before spotlighting
			// ButtonQuickEquip, which exists only once that tab is shown.
			clone.GetComponent<Button>().onClick.AddListener (delegate() {
				GameObject.Find ("PopupHeroEquip").GetComponent<PopupHeroEquip> ().tabOnClick (0);

				// button quickequip
				GameObject targetQuickEquip = GameObject.Find ("ButtonQuickEquip").gameObject;
				GameObject cloneQuickEquip = createClone (targetQuickEquip);
				createHelp(new Vector2(100,100), "Bạn có thể trang bị nhanh cho tướng ra trận");
			});
		} else if (scriptName.Equals ("QuickEquipDone")) {
			// sau khi trang bi xong
			// xung hang
			GameObject  goClone = GameObject.Find ("ItemEquip");
			GameObject clone = createClone (goClone);
			clone.GetComponent<RectTransform>().sizeDelta = goClone.GetComponent<RectTransform>().sizeDelta;

			// Runs the real item's click, removes this overlay and goes straight to the
			// upgrade-popup step without waiting for the screen to report it.
			clone.transform.Find ("ItemUI").gameObject.GetComponent<Button>().onClick.AddListener (delegate() {
				goClone.transform.Find ("ItemUI").GetComponent<ItemUIScript>().onBaseClick ();
				Object.Destroy(lastGuidePanel.gameObject);
				initGuideScene("OpenPopupUpgrade");
			});

			createHelp(new Vector2(100,-70), "Nâng cấp trang bị cho tướng");
				
		}  else if (scriptName.Equals ("OpenPopupUpgrade")) {
			// xung hang
			GameObject  go = GameObject.Find ("Button_CuongHoa");
			GameObject clone = createClone (go);
			clone.GetComponent<RectTransform>().sizeDelta = go.GetComponent<RectTransform>().sizeDelta;

		}  else if (scriptName.Equals ("UpgradeItemDone")) {
			// sau khi nang cap thanh cong
			// xung hang
			GameObject  go = GameObject.Find ("Close");
			GameObject clone = createClone (go);
			clone.GetComponent<Button>().onClick.AddListener( delegate() {
					// Marked done before initGuideScene("HomeScene") runs, so that call picks the
					// next guide rather than this one again.
					setGuideDone(GUIDE_EQUIP_ITEM_HERO);
					initGuideScene("HomeScene");
				}
			);
		}
	}

	/// <summary>
	/// Battle step: spotlights the first ally card whose anger is full and pauses the battle until
	/// the spotlight is clicked.
	/// </summary>
	public void guideSkillHero(string scriptName)
	{
		
		if (scriptName.Equals ("HeroAngel")) {
			BattleScene mBattle = GameObject.Find ("GameController").GetComponent<BattleScene> ();
			mBattle.pauseUpdate = true;

			IList<int?> arr = BattleModel.getInstance().mode.TeamAnger; 
			// TeamAnger is read as flat pairs (slot index, anger). For [0, 40, 2, 100], i=0 gives
			// slot 0 with 40 and is skipped; i=2 gives slot 2 with 100, so Slot2 is spotlighted.
			for(int i=0; i < arr.Count;i+=2)
			{
				int idx = arr [i].Value;
				int val = arr[i+1].Value;
				if(val >= 100)
				{
					GameObject target = GameObject.Find("Slot"+idx).gameObject;
					GameObject clone = createClone(target);
					// set layer card
					GameObject cardMe = GameObject.Find("card_me_"+idx);
					CardHero mCard = cardMe.GetComponent<CardHero>();
					// The card's renderers move to the "Canvas Popup" sorting layer so they draw
					// above the overlay; the click handler puts them back on "CardBattle".
					Renderer[] mChid = cardMe.GetComponentsInChildren<Renderer>();
					for (int j=0; j < mChid.Length;j++)
					{
						mChid[j].sortingLayerName = "Canvas Popup";
					}
					// end
					clone.GetComponent<Button>().onClick.AddListener(delegate
					                                                 {
						// set layer back
						for (int j=0; j < mChid.Length;j++)
						{
							mChid[j].sortingLayerName = "CardBattle";
						}
						// end
						mBattle.pauseUpdate = false;
						setGuideDone(GUIDE_SKILL_HERO);
					});
					createHelp(new Vector2(165,100), "Khi tướng đầy nộ khí bạn có thể sử dụng tuyệt chiêu của tướng");
					// Only the first full-anger slot gets a spotlight.
					break;
				}
			}
			
		}
	}


    /// <summary>
    /// Drops the singleton so the next getInstance starts with empty state.
    /// </summary>
    public static void resetData()
    {
        instance = null;
    }
  
    /// <summary>
    /// Entry point each screen calls with its own name.
    /// </summary>
    public void initGuideScene(string scriptName)
    {
		if (preGuide == null) {
			preGuide = Util.createPrefab ("Prefabs/Guide/GameSelectGuide");
		}

		// Calling again with the same name returns early, so overlays are not stacked; a different
		// name is needed before any guide runs again.
		if (scriptName.Equals (this.currentScript)) {
			return;
		}
		this.currentScript = scriptName;

		// Forces layout so targets are at their final positions before createClone reads them.
		Canvas.ForceUpdateCanvases ();
        // Guides run strictly in this order; only the first one not yet done receives the screen
        // name.
        if (!getGuide(GUIDE_THAM_HIEM))
        {
            guideThamHiem(scriptName);
        }  
		else if (!getGuide (GUIDE_CALL_HERO)) {
			guideCallHero(scriptName);
		} 
		else if (!getGuide (GUIDE_EQUIP_HERO)) {
			guideEquipHero (scriptName);
		}
		else if(!getGuide(GUIDE_EQUIP_ITEM_HERO)) {
			guideEquipItemHero (scriptName);
		} 
		else if (!getGuide (GUIDE_SORT_HERO) && UserModel.getInstance().getHeroBattle().Count > 1) {
			guideSortHero (scriptName);
		}
		else if(scriptName.Equals("HomeScene")) // uu tien suat bac the
		{
			if(getGuide(GUIDE_SPIN_ITEM) == false) // chua may
			{
				return;
			}

			if(UserModel.getInstance().newBonus >0 && getGuide(GUIDE_RECEIVE_BOX)  == false) // chua nhan thuong
			{
				return;
			}

			if(UserModel.getInstance().baseInfo.level == XConstant.UNLOCK_PVP_LV && getGuide(GUIDE_UNLOCK_PVP) == false && UserModel.getInstance().baseInfo.trophy ==0)
			{
				return;
			}
			if(UserModel.getInstance().baseInfo.level == XConstant.UNLOCK_CLAN_LV && getGuide(GUIDE_UNLOCK_CLAN) == false)
			{
				return;
			}
		}
		else if(scriptName.Equals("SpinItem"))
		{
			if(getGuide(GUIDE_SPIN_ITEM) == false)
			{
			}
		}
    }

	public  bool getGuide(string guide)
    {
		// With no user id set, every guide counts as done, so no overlay is shown.
		if(UserModel.getInstance().baseInfo.id == 0)
		{
			return true;
		}
		// The key is "<userId>_<serverId>_<guide>"; for user 42 on server 3 the sort guide is
		// stored under "42_3_sortHero".
		return PlayerPrefs.GetInt(UserModel.getInstance().baseInfo.id + "_" + UserModel.getInstance().loginInfo.serverId + "_" + guide ,0) == 1 ?   true : false;
    }

    public  void setGuideDone(string guide)
    {
		PlayerPrefs.SetInt(UserModel.getInstance().baseInfo.id+ "_" + UserModel.getInstance().loginInfo.serverId  + "_"  + guide, 1);
    }

    /// <summary>
    /// Marks six guides done: exploring, calling, hero equip, item equip, skill and sort.
    /// </summary>
    public  void setGuideDoneFist()
    {
		setGuideDone (GUIDE_THAM_HIEM);
		setGuideDone (GUIDE_CALL_HERO);
		setGuideDone (GUIDE_EQUIP_HERO);
		setGuideDone (GUIDE_EQUIP_ITEM_HERO);
		setGuideDone (GUIDE_SKILL_HERO);
		setGuideDone (GUIDE_SORT_HERO);
	}
}
