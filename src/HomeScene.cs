/*
 * Drives the home screen. Start sends one batch of status requests, fills the hero row through
 * HSHeroesScript, and shows system messages and the shield time. Each frame, Update counts the
 * shield down and checkNotify syncs the badges from UserModel fields. ProcessKEvent handles the
 * replies by storing badge flags, gift counts and mini-game states on UserModel, so badges change
 * only through that shared state, one frame later. Click handlers open popups or scenes, or send
 * single requests whose replies also land in ProcessKEvent.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using melrano;
using weldarel;

public class HomeScene : GameStateListener
{
	/// <summary>
	/// While false, each Start adds a RECOVERY_EVENT request. It is static, so its value carries
	/// over between HomeScene instances.
	/// </summary>
	public static bool m_ShowLookBackEvent = false;
	/// <summary>
	/// Static and set once the system-message popup has been shown, so later visits to this scene
	/// don't show it again.
	/// </summary>
	public static bool m_ShowServerMessage = false;
	
	public Image shield;
	public Text protectedTimeDisplay;
	public Text labelTrophy;
	
	public GameObject achievement_notify;
	public GameObject mission_notify;
	public GameObject inbox_notify;
	public Text gift_box_notify;
	public Text chat_notify;
	public GameObject goGiftBoxNotify;
	public GameObject goChatNotify;
	
	[SerializeField] HSHeroesScript m_HSHeroes;
	
	public GameObject btnTrophy;

	public GameObject m_note_thuan;
	public GameObject m_note_hoatdong;
	public GameObject m_note_clan;
	

	public GameObject m_quest7Day;
	public GameObject luckySpinBtn;
	public GameObject m_commissionBtn;
	
	/// <summary>
	/// The five status requests are always added; the others are added only when UserModel reports
	/// that data isn't loaded or its cache has expired. Everything goes out in a single
	/// sendSomeRequest call.
	/// </summary>
	void Start()
	{
		SwipeDetector.checkNext = true;
		// bat dau cac mini game tu tab do chien
		BattlegroundScene.idTabBegin = 0;
		List<melrano.Action> request = new List<melrano.Action>();
		request.Add(GGHttpRequest.getInstance().genAction(XConstant.THUAN_STATUS, null));
		request.Add(GGHttpRequest.getInstance().genAction(XConstant.KING_ITEM_STATUS, null));
		request.Add(GGHttpRequest.getInstance().genAction(XConstant.MG_FOOD_STATUS, null));
		request.Add(GGHttpRequest.getInstance().genAction(XConstant.MONTHLY_CARD_STATUS, null));
		request.Add(GGHttpRequest.getInstance().genAction(XConstant.DIEMDANH_STATUS, null));

		// Below the PVP unlock level the trophy button and shield are hidden.
		if (UserModel.getInstance().baseInfo.level < XConstant.UNLOCK_PVP_LV)
		{
			btnTrophy.SetActive(false);
			shield.gameObject.SetActive(false);
		}
		
		if (!UserModel.getInstance().getAllSkinSoul)
		{
			request.Add(GGHttpRequest.getInstance().genAction(XConstant.LIST_SKIN_FRAGMENT, null));
		}
		
		if (!UserModel.getInstance().getAllSoul)
		{
			request.Add(GGHttpRequest.getInstance().genAction(XConstant.LIST_SOUL, null));
		}
		
		if (!UserModel.getInstance().getAllCophu)
		{
			request.Add(GGHttpRequest.getInstance().genAction(XConstant.COPHU_LIST, null));
		}
		
		if (!UserModel.getInstance().getAllHorse)
		{
			request.Add(GGHttpRequest.getInstance().genAction(XConstant.GET_LIST_HORSE, null));
		}
		
		if (!UserModel.getInstance().getAllScroll)
		{
			request.Add(GGHttpRequest.getInstance().genAction(XConstant.GIAMDINH_LIST_SCROLL_ITEM, null));
		}
		
		// The CHECK_GIFT_BOX reply stores a cache entry of 600, which keeps this request out of
		// later batches until ExpiredTimeCache reports it expired.
		if (UserModel.getInstance().ExpiredTimeCache(XConstant.CHECK_GIFT_BOX))
		{
			request.Add(GGHttpRequest.getInstance().genAction(XConstant.CHECK_GIFT_BOX, null));
		}
		
		if (!UserModel.getInstance().getStatusAllGame)
		{
			request.Add(GGHttpRequest.getInstance().genAction(XConstant.ALL_DISABLE_GAME, null));
		}
		
		if (!UserModel.getInstance().getAllSkinHero)
		{
			request.Add(GGHttpRequest.getInstance().genAction(XConstant.LIST_SKIN_HERO, null));
		}
		
		if (!m_ShowLookBackEvent)
		{
			request.Add(GGHttpRequest.getInstance().genAction(XConstant.RECOVERY_EVENT, null));
		}
		
		if (request.Count > 0)
		{
			GGHttpRequest.Http.sendSomeRequest(request);
		}
		
		// Runs before any reply arrives; the LIST_SKIN_HERO reply calls fillData again later.
		m_HSHeroes.fillData();
		
		labelTrophy.text = Util.FormatThreeDot(UserModel.User.baseInfo.trophy);
		
		// hien thi server messages
		if (UserModel.getInstance().listMsgSystem.Count > 0 && !m_ShowServerMessage
		    && !ClientInfo.submitApple)
		{
			// hien thi thong bao he thong
			PopupListMessage.showYourSelf(UserModel.getInstance().listMsgSystem);
			m_ShowServerMessage = true;
		}
		
		// hien thi thoi gian bao ve
		if (UserModel.getInstance().countDownShield > 0)
		{
			protectedTimeDisplay.text = Timer.calculatingTimeDisplay(UserModel.getInstance().countDownShield.Time, "hh/mm/ss");
		}

		GuideManager.getInstance().initGuideScene(this.GetType().Name);
	}
	
	void Update()
	{
		// While the shield is positive, the active icon is set every frame. When a subtraction
		// takes it to zero or below, the disabled icon shows and the text clears. The value is not
		// clamped to 0.
		if (UserModel.getInstance().countDownShield > 0)
		{
			shield.sprite = Util.createSprite("Images/HomeScene/icon_protect");
			var countDown = Timer.calculatingTimePass(UserModel.getInstance().countDownShield.TimeNow);
			if (countDown > 0)
			{
				UserModel.getInstance().countDownShield -= countDown;
				
				protectedTimeDisplay.text = Timer.calculatingTimeDisplay(UserModel.getInstance().countDownShield.Time, "hh/mm/ss");
				if (UserModel.getInstance().countDownShield <= 0)
				{
					shield.sprite = Util.createSprite("Images/HomeScene/icon_protect_disable");
					protectedTimeDisplay.text = string.Empty;
				}
			}
		}
		checkNotify();
	}
	
	/// <summary>
	/// Called every frame and recomputes every badge from UserModel, so flags set in ProcessKEvent
	/// show up on the next frame.
	/// </summary>
	private void checkNotify()
	{
		// update quest 7 day
		if (UserModel.getInstance().showQuest7Day)
			Util.showGo(m_quest7Day);
		else
			Util.hideGo(m_quest7Day);

		// lucky spin
		if (UserModel.getInstance().showLuckySpin)
			Util.showGo(luckySpinBtn);
		else Util.hideGo(luckySpinBtn);
		
		// update achieve quest
		if (UserModel.getInstance().newAchie == 0
		    && AchievementScene.todayReceived == 1)
			Util.hideGo(achievement_notify);
		else
			Util.showGo(achievement_notify);
		
		// update mission quest
		if (UserModel.getInstance().newMission == 0)
			Util.hideGo(mission_notify);
		else
			Util.showGo(mission_notify);
		
		// Lit by either the mini-game queue flag or the monthly-card flag, both set in
		// ProcessKEvent.
		if (UserModel.getInstance().m_IsnoteHoatdong || UserModel.getInstance().m_IsnoteTheTuan)
		{
			Util.showGo(m_note_hoatdong);
		}
		else
		{
			Util.hideGo(m_note_hoatdong);
		}

		if (UserModel.getInstance().m_IsnoteClan)
		{
			Util.showGo(m_note_clan);
		}
		else
		{
			Util.hideGo(m_note_clan);
		}

		// Lit when either the THUAN_STATUS flag or the KING_ITEM_STATUS flag is set.
		if (!UserModel.getInstance().m_IsnoteThuan && !UserModel.getInstance().m_IsnoteRen)
		{
			Util.hideGo(m_note_thuan);
		}
		else
		{
			Util.showGo(m_note_thuan);
		}
		// check gift box
		if (UserModel.getInstance().newBonus == 0)
		{
			goGiftBoxNotify.SetActive(false);
			gift_box_notify.text = string.Empty;
		}
		else
		{
			goGiftBoxNotify.SetActive(true);
			// Shows the count as text, e.g. newBonus 3 gives "3".
			gift_box_notify.text = string.Empty + UserModel.getInstance().newBonus;
		}
		// check chat
		if (UserModel.User.newChatNotify > 0)
		{
			goChatNotify.SetActive(true);
			chat_notify.text = string.Empty + UserModel.User.newChatNotify;
		}
		else
		{
			goChatNotify.SetActive(false);
			chat_notify.text = string.Empty;
		}
		
		// check mail chieu dai
		if (UserModel.getInstance().countUnReadMail > 0) {
			Util.showGo (inbox_notify);
		} else {
			Util.hideGo(inbox_notify);
		}
		
		// commission
		if (UserModel.getInstance().showCommission)
			Util.showGo(m_commissionBtn);
		else Util.hideGo(m_commissionBtn);
	}
	
	// request thong tin xep hang cup
	public void onTrophyClick()
	{
		GGHttpRequest.getInstance().rankSilverInfor();
		
	}
	
	// goi len man hinh thanh tich
	public void onAchievementClick()
	{
		LoadScene("AchievementScene");
	}
	
	public void onGifBox()
	{
		// The request is sent only when a box is pending; the ACTION_GIF_BOX reply decrements the
		// count.
		if (UserModel.getInstance().newBonus > 0)
		{
			GGHttpRequest.getInstance().gifBox();
		}
		else
		{
			Toast.show("Bạn không có phần thưởng nào");
		}
	}
	
	public void NapClick()
	{
	}
   
    public void ShieldOnClick()
    {
        PopupShield.ShowYourself();
    }
	
	public void EventClick()
	{
		// Loads the prefab and instantiates a new copy under the popup canvas on every click.
		var panel = Resources.Load<GameObject>("Prefabs/GameEvent/PopupGameEvents");
		GameObject.Instantiate(panel, Util.CanvasPopupPanel); 
	}

	public void Quest7DaysClick()
	{
		LoadScene("Quest7Dayscene", false);
	}
	
	// thời gian chơi game
	public void GameRateClick()
	{
		PopupTimeInGame.ShowYourself();
	}

	public void LuckySpinClick()
	{
		PopupLuckySpin.ShowYourself();
	}

	public void CommissionClick()
	{
		PopupCommission.ShowYourself();
	}
	
	public override void ProcessKEvent (int eventId, byte[] data)
	{
		base.ProcessKEvent(eventId, data);
		
		// The three ranking values from aLong[0..2] are stored before the popup is created.
		if (eventId == XConstant.RANK_SILVER_INFOR)
		{
			var vector = GGHttpRequest.parse<CommonVector>(data);
			
			UserModel.getInstance().silverAddRank = (int)vector.aLong[0];
			UserModel.getInstance().silverAdded = (int)vector.aLong[1];
			UserModel.getInstance().totalSilverRank = (int)vector.aLong[2];
			
			GameObject panel = Util.createPrefabWithParent("Prefabs/HomeScene/PopupTrophyInfor", Util.CanvasPopupPanel);	
		}
		else if (eventId == XConstant.CHECK_GIFT_BOX)
		{
			// cache some time
			UserModel.getInstance().setDataCache(XConstant.CHECK_GIFT_BOX, 600, null);

			var vector = GGHttpRequest.parse<CommonVector>(data);

			UserModel.getInstance().newBonus = (int)vector.aLong[0];
		}
		// achievements
		else if (eventId == XConstant.DIEMDANH_STATUS)
		{
			var vector = GGHttpRequest.parse<CommonVector>(data);
			AchievementScene.todayReceived = (int)vector.aLong[0];
		}
		else if (eventId == XConstant.ACTION_GIF_BOX)
		{
			// One box is claimed per reply, so the count drops by one.
			UserModel.getInstance().newBonus--;
			//rewards
			var list = GGHttpRequest.parse<CommonVector>(data);
			
			PopupGif.ShowYourself(list, false, null);
		}
		// mini thuan
		else if (eventId == XConstant.THUAN_STATUS)
		{
			var v = GGHttpRequest.parse<CommonVector>(data);
			
			int num = (int)v.aLong [0];
			// info
			if(num >= 5)
			{
				UserModel.getInstance().m_IsnoteThuan = true;
			}
			else
			{
				UserModel.getInstance().m_IsnoteThuan = false;
			}
		}
		// mini monthly card
		else if (eventId == XConstant.MONTHLY_CARD_STATUS)
		{
			// Expects two vectors, each with at least five aLong entries.
			var vectorList = GGHttpRequest.parse<ListCommonVector>(data);
			CommonVector data1 = vectorList.aVector[0];
			CommonVector data2 = vectorList.aVector[1];
			int mua = (int)data1.aLong[0];
			int chuanhan = (int)data1.aLong[1];
			int ngayconlai = (int)data1.aLong[3];
			int daNhanHomNay = (int)data1.aLong[4];
			
			int mua1 = (int)data2.aLong[0];
			int chuanhan1 = (int)data2.aLong[1];
			int ngayconlai1 = (int)data2.aLong[3];
			int daNhanHomNay1 = (int)data2.aLong[4];
			
			// Both cards need mua == 1, and at least one card needs aLong[3] == 1 and aLong[4] ==
			// 0. For example, mua = mua1 = 1 with ngayconlai1 = 1 and daNhanHomNay1 = 0 sets the
			// flag.
			if ((mua == 1 && mua1 == 1 && ngayconlai == 1 && daNhanHomNay == 0) || (mua == 1 && mua1 == 1 && ngayconlai1 == 1 && daNhanHomNay1 == 0))
			{
				//khi cả hai gói đều mua đều bằng 1 và ăn bằng 1
				UserModel.User.m_IsnoteTheTuan = true;
				//dieu kien hien thi board
			}
			else
			{
				//khi thẻ có điều kiện 1
				UserModel.User.m_IsnoteTheTuan = false;
			}
		}
		// mini mgfood
		else if (eventId == XConstant.MG_FOOD_STATUS)
		{
			// vector co 0 phan tu, = 0 tuc la chua unglock
			CommonVector v = GGHttpRequest.parse<CommonVector>(data);
			//index == -1 là mini game đã đóng
			//index == 0 là mini game chưa đạt mức mở
			//index == 1 là hàng đợi vòng 1, index == 2 hàng đợi vòng 2, 2 kiểu này mói hiện icon ISTemp
			//index == -2 là mini game chưa đạt mức hoặc đã hết vòng quay 2 lần
			UserModel.User.miniUongRuou = new MiniUongRuou((int)v.aLong[0]);
			// Index 1 or 2 sets the badge; 0, -1 and -2 clear it; any other index leaves the
			// previous value.
			switch (UserModel.User.miniUongRuou.index) {
			case 0:
				// chua mo khoa
				UserModel.User.m_IsnoteHoatdong = false;
				break;
			case 1:
			case 2:
				// cho trong hang doi
				UserModel.User.m_IsnoteHoatdong = true;
				break;
			case -2:
			case -1:
				//index = -2: Da het so lan cho phep chorong ngay trong tuan
				UserModel.User.m_IsnoteHoatdong = false;
				break;
			}
		}
		// mini qua vuong
		else if (eventId == XConstant.KING_ITEM_STATUS)
		{
			// 1 la trong hang doi, 0 la chua dat muc
			UserModel.getInstance().miniQuayDo = new MiniQuayDo();
			CommonVector v = GGHttpRequest.parse<CommonVector>(data);
			UserModel.getInstance().miniQuayDo.time = new float[3];
			UserModel.getInstance().miniQuayDo.time[0] = v.aLong[0];
			UserModel.getInstance().miniQuayDo.time[1] = v.aLong[2];
			UserModel.getInstance().miniQuayDo.time[2] = v.aLong[4];
			// Only time[1] and time[2] affect the badge; either one at zero or below sets it.
			if(UserModel.getInstance().miniQuayDo.time[1] <= 0 || UserModel.getInstance().miniQuayDo.time[2] <= 0)
			{
				UserModel.getInstance().m_IsnoteRen =true;
			}
			else
			{
				UserModel.getInstance().m_IsnoteRen = false;
			}
		}
		// list skin
		else if (eventId == XConstant.LIST_SKIN_HERO)
		{
			// refill data
			StartCoroutine(delayFillData());
		}
	}
	
	IEnumerator delayFillData()
	{
		// Waits 0.3 s of scaled time before calling fillData again.
		yield return new WaitForSeconds(0.3f);
		
		m_HSHeroes.fillData();
	}

}
