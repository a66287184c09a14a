/*
 * Runs the stage map screen. Start collects up to fifteen head slots and asks the server for the
 * status. The countdown reply either blocks the map until it opens or requests map data, and that
 * reply builds one KhoLuyenPlayer per stage and lays them out through LoadMapPlayer. Update then
 * counts the time down each frame and asks for the status again when it runs out, so the cycle
 * repeats with the server's new state.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using melrano;
using UnityEngine.UI;

public class PanelKhoLuyen : BasePanel {

	/// <summary>
	/// These are the values of the first number in the countdown reply: closed means the map waits
	/// to open, open means stages can be fought.
	/// </summary>
	public const int STT_KHOLUYEN_CLOSE = 0;
	public const int STT_KHOLUYEN_OPEN = 1;
	public GameObject m_GoGroupHead;
	/// <summary>
	/// Head slots are kept in the order PlayerHead_1 to PlayerHead_15 were found. LoadMapPlayer
	/// pairs them with players by index and runs only when the two counts match.
	/// </summary>
	private List<GameObject> m_LstGoHeroHead = new List<GameObject>();
	public ScrollRect m_ScrollMap;
	public GameObject m_GoMarkAttack;
	/// <summary>
	/// Holds the chest rewards from the latest map reply. It stays null until a reply arrives,
	/// which is why ButtonRewardClick checks it.
	/// </summary>
	public List<PbGameAward> m_LstPbAward;

	public GameObject blockFillter;
	public GameObject clockPanel;
	public Text title_clock_txt;
	public Text time_remain_end_txt;
	public Text time_remain_begin_txt;
	public Text title_block_txt;

	private int currStt = 0;
	private TimeStruct timeCountdown;
	/// <summary>
	/// Stays false until the first countdown reply with data, so Update does not count down a time
	/// that was never set.
	/// </summary>
	private bool isGetSttComplete = false;

	private int attackingStageIdx = 0;

	private string[] tipChatArr = new string[]
	{
		"Tao sợ mày quá cơ!", "Ăn tao đi!", "Solo không?", "Đấm phát chết luôn",
		"Chấp mày nửa cây máu", "Hổ báo?", "Tao khinh", "Chơi bá dơ"
	};

	private List<int> lstWayShowTip = new List<int>();
	private List<int> lstTipShow = new List<int>();

	/// <summary>
	/// Draws numberRandom distinct integers from min up to, but not including, max, and redraws any
	/// repeat. The range must hold at least numberRandom values. For example, min 5, max 10 and
	/// count 2 could give [8, 5].
	/// </summary>
	private List<int> UniqueRandomInt (int min, int max, int numberRandom)
	{
		List<int> lstInt = new List<int>();
		for(int i = 0; i < numberRandom; i++)
		{
			int randomStr = UnityEngine.Random.Range(min, max);
			while(lstInt.Contains(randomStr))
			{
				randomStr = UnityEngine.Random.Range(min, max);
			}
			lstInt.Add( randomStr );
		}
		return lstInt;
	} 

	// Use this for initialization
	void Start () {
		int numStage = 15;
		// Slots missing from the hierarchy are skipped.
		for(int i = 1; i <= 15; i++)
		{
			Transform tfIconHead = m_GoGroupHead.transform.Find("PlayerHead_" + i);
			if( tfIconHead != null )
			{
				m_LstGoHeroHead.Add(tfIconHead.gameObject);
				tfIconHead.gameObject.SetActive(false);
			}
		}

		GGHttpRequest.getInstance().GetStatusKhoLuyen();
	}

	public void InitTestData ()
	{
		List<KhoLuyenPlayer> lstPlayer = new List<KhoLuyenPlayer>();
		int indexAttacking = 6;
		for(int i = 0; i < 15; i++)
		{
			KhoLuyenPlayer player = new KhoLuyenPlayer(i,"usn_" + i, "Player " + i);
			player.m_BeDefeated = indexAttacking > i;
			lstPlayer.Add(player);
		}
		LoadMapPlayer (lstPlayer, indexAttacking);
	}

	private void ResetMap ()
	{
		foreach( GameObject go in m_LstGoHeroHead)
		{
			go.SetActive(false);
		}
		m_ScrollMap.normalizedPosition = new Vector2(0, 0);
		m_GoMarkAttack.gameObject.SetActive(false);
	}

	private void LoadMapPlayer ( List<KhoLuyenPlayer> lstPlayer, int indexAttacking )
	{
		// A stage list whose length differs from the number of head slots leaves the map
		// untouched.
		if( m_LstGoHeroHead.Count != lstPlayer.Count)
		{
			return;
		}

		GameObject firstGoAlive = null;
		int indexPlayer = 0;
		int indexChat = 0, numberChat = 0;
		lstWayShowTip.Clear();
		// Chat tips go to two distinct players in each group of five. Indices 0 to 4 come first;
		// when the index reaches 5 the window moves to 5..9 and is redrawn, then 10..14. That uses
		// at most six tips from tipChatArr.
		lstWayShowTip = UniqueRandomInt(indexChat, indexChat + 5, 2);
		lstTipShow.Clear();
		lstTipShow = UniqueRandomInt(0, 9, 6);
		foreach ( GameObject go in m_LstGoHeroHead)
		{
			if( indexPlayer > (indexChat+4) )
			{
				indexChat += 5;
				lstWayShowTip.Clear();
				lstWayShowTip = UniqueRandomInt(indexChat, indexChat + 5, 2);
			}

			go.SetActive(true);
			PlayerHeadKhoLuyen pl = go.GetComponent<PlayerHeadKhoLuyen>();
			if(!lstWayShowTip.Contains(indexPlayer))
			{
				pl.SetPlayerInfo(lstPlayer[indexPlayer]);
			} else {
				pl.SetPlayerInfo(lstPlayer[indexPlayer], tipChatArr[numberChat]);
				numberChat++;
			}

			indexPlayer++;

			// Remembers the first head whose player is not defeated; the attack mark goes there.
			if( pl.m_KhoLuyenPlayer.m_BeDefeated == false 
			   && firstGoAlive == null)
			{
				firstGoAlive = go;
			}
		}

		// The mark shows only while the last stage is not yet defeated.
		if( lstPlayer[lstPlayer.Count - 1].m_BeDefeated )
		{
			m_GoMarkAttack.SetActive(false);
		} else {
			m_GoMarkAttack.SetActive(true);
		}

		// Process setting map position
		float valueViewMap = 827;
		float fromStage = 2160;
		// An attacking index past the last slot skips the scroll and mark positioning.
		if( indexAttacking >= m_LstGoHeroHead.Count)
		{
			Debug.Log("------ Erroorrrr");
			return;
		}
		GameObject goAttacking = m_LstGoHeroHead[indexAttacking];
		Vector2 anchorPos = goAttacking.GetComponent<RectTransform>().anchoredPosition;
		// Converts the head's anchored y into a distance from the map's bottom, then scales it
		// over the scrollable span of 2160 - 827 = 1333. For example, y = -1000 gives 1160; minus
		// 80 that is 1080, and 1080 / 1333 puts the scroll at about 0.81. Anything above 1333 is
		// capped at 1.
		float valueViewToSet = anchorPos.y + fromStage;
		float sizeScroll = fromStage - valueViewMap;

		float valueFromScroll = valueViewToSet - 80; // Nhan vat chinh chua giua map
		float percentToSetPos = 1;
		if(valueFromScroll > sizeScroll)
		{
			percentToSetPos = 1;
		} else {
			percentToSetPos = valueFromScroll / sizeScroll;
		}
		m_ScrollMap.normalizedPosition = new Vector2(0, percentToSetPos);
		if( firstGoAlive != null)
		{
			Vector2 pos = firstGoAlive.GetComponent<RectTransform>().anchoredPosition;
			// The mark sits 120 units above the first undefeated head.
			Vector2 posPlus = pos + new Vector2(0, 120);
			m_GoMarkAttack.GetComponent<RectTransform>().anchoredPosition = posPlus;
		}
	}

	/// <summary>
	/// Subtracts the time that Timer.calculatingTimePass reports since timeCountdown.TimeNow, then
	/// refreshes the label that matches the current state.
	/// </summary>
	private void ProcessTimeCountdown ()
	{
		if( isGetSttComplete == false)
		{
			return;
		}

		long timeCount = Timer.calculatingTimePass(timeCountdown.TimeNow);
		if (timeCount > 0) {
			timeCountdown -= timeCount;
			if( currStt == STT_KHOLUYEN_CLOSE)
			{
				time_remain_begin_txt.text = Timer.calculatingTimeDisplay(timeCountdown.Time, "hh/mm/ss", string.Empty, string.Empty, string.Empty);
			}else{
				time_remain_end_txt.text = Timer.calculatingTimeDisplay(timeCountdown.Time, "hh/mm/ss", string.Empty, string.Empty, string.Empty);
			}
			
			// At zero the countdown is clamped and the status is requested again, so the reply
			// switches the screen between closed and open.
			if(timeCountdown <= 0){
				timeCountdown = 0;
				GGHttpRequest.getInstance().GetStatusKhoLuyen();
			}
		}
	}

	public int GetIndexAttacking ()
	{
		return attackingStageIdx;
	}

	public void ButtonRewardClick ()
	{
		if( m_LstPbAward != null)
		{
			PopupKhoLuyenReward.ShowYourSelf(m_LstPbAward, attackingStageIdx, m_LstGoHeroHead.Count);
		} else {
			Debug.Log("-------- NULL REWARD");
		}
	}

	public void HelpClick ()
	{
		PopupHelp.showYourself("KHỔ LUYỆN", "- Cấp 50 được tham gia\n- Thời gian chuẩn bị 24 giờ, người chơi có 24 giờ để phá hết 15 ải.\n- Các tướng tham gia phải trên 2 sao\n- Trong thời gian tham gia khổ luyện, các tướng 1 sao nâng lên 2 sao sẽ ko được tính trong lượt này\n- Máu và nộ của tướng sẽ được lưu giữ sang trận đánh tiếp theo\n- Những tướng tử trận sẽ không được ra trận\n- Qua mỗi cửa sẽ được nhận phần thưởng nhỏ\n- Các mốc đặc biệt sẽ được nhận thưởng lớn từ rương khổ luyện");
	}

	public override void ProcessKEvent(int actionId, byte[] data) {
		base.ProcessKEvent(actionId, data);

		if(actionId == XConstant.KHOLUYEN_GAME_COUNTDOWN)
		{
			CommonVector godata = GGHttpRequest.parse<CommonVector>(data);
			
			if (godata.aLong.Count > 0)
			{
				// The first number is the state and the second is the remaining time.
				currStt = (int)godata.aLong[0];
				timeCountdown = godata.aLong[1];
				Debug.Log("Time:"+timeCountdown.Time+"||"+currStt);
				if( currStt == STT_KHOLUYEN_CLOSE)
				{
					Util.showGo(blockFillter);
					Util.hideGo(clockPanel);
					title_block_txt.text = "Bắt đầu sau:";
					time_remain_begin_txt.text = Timer.calculatingTimeDisplay(timeCountdown.Time, "hh/mm/ss", string.Empty, string.Empty, string.Empty);
					// While the map is closed it shows no heads and is scrolled to the bottom.
					ResetMap();
				} else if(currStt == STT_KHOLUYEN_OPEN)
				{
					// The open state asks for the map; the KHOLUYEN_GET_MAP_DATA branch below
					// handles the reply.
					GGHttpRequest.getInstance().khoLuyenGetMapData();
					Util.hideGo(blockFillter);
					Util.showGo(clockPanel);
					title_clock_txt.text = "Kết thúc sau:";
					time_remain_end_txt.text = Timer.calculatingTimeDisplay(timeCountdown.Time, "hh/mm/ss", string.Empty, string.Empty, string.Empty);
				}
				isGetSttComplete = true;
			}
		}

		else if( actionId == XConstant.KHOLUYEN_GET_MAP_DATA)
		{
			PbBraveTrial trialData = GGHttpRequest.parse<PbBraveTrial>(data);
			attackingStageIdx = trialData.stage;
			List<PbStage> lstStage = trialData.aStage;

			List<KhoLuyenPlayer> lstPlayer = new List<KhoLuyenPlayer>();
			Debug.Log("------- Num stage: " + lstStage.Count);
			for(int i = 0; i < lstStage.Count; i++)
			{
				PbStage stage = lstStage[i];
				KhoLuyenPlayer kp = new KhoLuyenPlayer(i, stage.username, stage.screenname);
				// Stages before the current one count as beaten: for stage 6, indices 0 to 5 are
				// defeated.
				kp.m_BeDefeated = attackingStageIdx > i;
				kp.m_Level = stage.level;
				kp.m_LucChien = (int)stage.atkPower;
				kp.m_LstDataAward = Util.ConvertListIntToLong(stage.awards);
				kp.m_Vip = stage.vip;
				kp.m_Rank = stage.rankPvp;
				kp.m_ServerId = stage.serverId;
				kp.m_avatarId = stage.avatar;

				// Heroes keep the server's order, and the first one supplies
				// GetHeroIdForAvatarPlayer.
				List<HeroModel> lstHeroModel = new List<HeroModel>();
				string heroStr = string.Empty;
				for(int idx = 0; idx < stage.aHero.Count; idx++)
				{
					PbHero pbHero = stage.aHero[idx];
					heroStr += pbHero.heroId + ",";
					HeroModel heroModel = HeroModel.parse(pbHero, false );
					lstHeroModel.Add(heroModel);
				}

				kp.m_LstHeroModel = lstHeroModel;

				lstPlayer.Add(kp);
			}

			Debug.Log("------- Attaking index: " + attackingStageIdx);
			LoadMapPlayer (lstPlayer, attackingStageIdx);

			List<PbGameAward> lstPbAward = trialData.chestAward;
			Debug.Log("---------- Num chest rewards:" + lstPbAward.Count);
            m_LstPbAward = lstPbAward;
		}
	}

	// Update is called once per frame
	void Update () {
		ProcessTimeCountdown();
	}
}

public class KhoLuyenPlayer
{
	public int m_Index;
	public string m_Username = string.Empty;
	public string m_Screenname = string.Empty;
	public int m_Level;
	public int m_Vip = 1;
	public List<long> m_LstDataAward = new List<long>();
	public int m_LucChien = 1;
	public int m_Rank;
	public int m_ServerId;
	public bool m_BeDefeated;
	public List<HeroModel> m_LstHeroModel = new List<HeroModel>();
	public int m_avatarId;

	public KhoLuyenPlayer ( int idx, string usn, string screenName)
	{
		m_Index = idx;
		m_Username = usn;
		m_Screenname = screenName;
	}

	/// <summary>
	/// Returns the first hero's resKey, or -1 when there are no heroes.
	/// </summary>
	public int GetHeroIdForAvatarPlayer ()
	{
		if( m_LstHeroModel == null || m_LstHeroModel.Count == 0)
		{
			return -1;
		} else {
			return m_LstHeroModel[0].resKey;
		}
	}
}
