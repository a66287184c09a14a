using UnityEngine;
using System.Collections;
using Spine;
using Spine.Unity;
using melrano;
using System.Collections.Generic;
using battle.common.entity;
using Facebook.Unity;
using UnityEngine.UI;
using System;
using System.Text;

public class BattleScene : GameStateListener {

	public GameObject card;
	public Transform[] listPositionMe;
	public Transform[] listPositionMeAttack;
	public Transform[] listPositionEnemy;
	public Transform[] listPositionEnemyAttack;
	public Text labelTeam1;
	public Text labelTeam2;
	public GameObject skillTest;
	public int effectTest;
	public bool isTest;
	public bool isEnemy;
	public static bool isSkip = false;
	public PanelSkill panelSkill;
	public PanelSetting panelSetting;
	public GameObject btnNextTurn;
	public SkeletonGraphic aniSymbolMe;
	public SkeletonGraphic aniSymbolEnemy;
	private bool onShowGuiLabel = false;
	private float mElapsedGuiLabel = 0;
	public const int VIPSKIP = 3;
	private int countSkill;
	AsyncOperation syn = null;
	string userTestSkill = "testskillspine";
	int TEAM_ME = 1;
	int TEAM_ENEMY = 2;
	List<weldarel.CardAction> mlistCardAct = new List<weldarel.CardAction>();
	public bool deBugTurn = true;
	StringBuilder assetNameMedalEffect = new StringBuilder();

	string preCardMe = "card_me_";
	string preCardEnemy = "card_enemy_";

	void Start () {
		isSkip = false;
		battle.dependence.BattleConfig.DEBUG_TURN = false;
		deBugTurn = battle.dependence.BattleConfig.DEBUG_TURN;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		Application.runInBackground = true;

		lstInputQue.aPos = new List<int?>();

		if (BattleModel.getInstance().attackerId != UserModel.User.baseInfo.id && !BattleModel.getInstance().isLogRelay) {
			preCardMe = "card_enemy_";
			preCardEnemy = "card_me_";
			//Inverse my and enemy locations
			Transform[] temp1 = listPositionMe;
			listPositionMe = listPositionEnemy;
			listPositionEnemy = temp1;

			Transform[] temp2 = listPositionMeAttack;
			listPositionMeAttack = listPositionEnemyAttack;
			listPositionEnemyAttack = temp2;
		}


		if (BattleModel.getInstance().backScene.Equals("EditorScene") || UserModel.User.baseInfo.username == null) {
			UserModel.User.baseInfo.username = string.Empty;

			labelTeam1.text = BattleModel.getInstance().nameTeam1;
			labelTeam2.text = BattleModel.getInstance().nameTeam2;
		}

		if (UserModel.User.baseInfo.username.Equals (userTestSkill)) {
			testSkill ();
			pauseUpdate = false;
		} else if (!isTest) {
			initGame ();
		} else {
			test ();
		}


		GGSoundManager.Sound.playMusicBattle ();
	}

	public override void OnDestroy ()
	{
		base.OnDestroy ();

		GGSoundManager.Sound.playMusicTheme ();
	}

	public override void ProcessKEvent (int eventId, byte[] data) {
		base.ProcessKEvent (eventId, data);
		if (eventId == BattleModel.getInstance().serviceVerifyId) {
			Resources.UnloadUnusedAssets ();
			PbBattleResult battleResult = GGHttpRequest.parse<PbBattleResult>(data);
			Debug.Log ("Team win " + battleResult.teamWin);
			StartCoroutine (runEffectShowEndGame(battleResult));
		} else if (eventId == XConstant.PVP_RESULT) {
			CommonVector result = GGHttpRequest.parse<CommonVector> (data);
			UserModel.getInstance ().countDownShield = -1L;
			PvpModel.getInstance ().attacked = true;
			PvpModel.getInstance ().pvpType = 0;
			UserModel.User.baseInfo.silver = result.aLong [0];
			UserModel.User.baseInfo.trophy = (int)result.aLong [1];
			UserModel.User.baseInfo.uydanh = (int)result.aLong [2];
			UserModel.User.baseInfo.strength = (int)result.aLong [3];
			UserModel.User.baseInfo.strengthCD = (int)(long)result.aLong [4];
			UserModel.User.baseInfo.level = (int)result.aLong [5];
			UserModel.User.baseInfo.exp = (int)result.aLong [6];

		} else if (eventId == XConstant.KUNGFU_RESULT_SEIZE) {
			CommonVector result = GGHttpRequest.parse<CommonVector> (data);
			int state = (int)result.aLong [0];
			UserModel.User.miniTanChuong.seizeDone = state == 1 ? true : false;
			UserModel.User.miniTanChuong.showSeize = false;
			int id = (int)BattleModel.getInstance ().dataInfor;
			KungFuModel kf = UserModel.User.getKungFuSoul(id);
			kf.numberSoul = (int)result.aLong [1]; 
			UserModel.User.baseInfo.strength = (int)result.aLong [2];
			UserModel.User.baseInfo.strengthCD = result.aLong [3];
		}
	}

	#region Public
	public void showSetting () {
		panelSetting.gameObject.SetActive (!panelSetting.gameObject.activeSelf);
	}

	void test () {
		for (int i = 0; i < 9; i++) {
			HeroBattleEntity mHero = new HeroBattleEntity ();
			mHero.point = new int[1000];
			mHero.setPoint (2, 100);
			mHero.id = i + 1;
			mHero.heroClass = UnityEngine.Random.Range (1, 5);

			GameObject go = Instantiate (card) as GameObject;
			go.name = preCardMe + i;

			go.transform.position = listPositionMe [i].position;
			CardHero cardHero = go.GetComponent<CardHero> ();
			cardHero.initHero (mHero);

			Vector3 pos = go.transform.position;
			pos.y -= 5.5f;
			go.transform.position = pos;

			TweenPosition.Begin (go, 0.4f, listPositionMe [i].position);
			Animator ani = go.GetComponentInChildren<Animator>();
			ani.Play ("Jump");
		}

		for (int i = 0; i < 9; i++) {
			HeroBattleEntity mHero = new HeroBattleEntity ();
			mHero.point = new int[1000];
			mHero.setPoint (2, 100);
			mHero.id = i + 1;
			mHero.heroClass = UnityEngine.Random.Range (1, 5);
			GameObject go = Instantiate (card) as GameObject;
			go.name = preCardEnemy + i;

			go.transform.position = listPositionEnemy [i].position;
			CardHero cardHero = go.GetComponent<CardHero> ();
			cardHero.initHero (mHero);

			Vector3 pos = go.transform.position;
			pos.y += 4f;
			go.transform.position = pos;

			TweenPosition.Begin (go, 0.4f, listPositionEnemy [i].position);
			Animator ani = go.GetComponentInChildren<Animator>();
			ani.Play ("Jump");
		}

		Invoke ("initActionTest", 2);
	}

	void testSkill () {
		for (int i = 0; i < 9; i++) {
			HeroBattleEntity mHero = new HeroBattleEntity ();
			mHero.setPoint (2, 100);
			mHero.id = i + 1;
			mHero.heroClass = UnityEngine.Random.Range (1, 5);

			GameObject go = Instantiate (card) as GameObject;
			go.name = preCardMe + i;

			go.transform.position = listPositionMe [i].position;
			CardHero cardHero = go.GetComponent<CardHero> ();
			cardHero.initHero (mHero);

			Vector3 pos = go.transform.position;
			pos.y -= 5.5f;
			go.transform.position = pos;

			TweenPosition.Begin (go, 0.4f, listPositionMe [i].position);
			Animator ani = go.GetComponentInChildren<Animator>();
			ani.Play ("Jump");
		}

		for (int i = 0; i < 9; i++) {
			HeroBattleEntity mHero = new HeroBattleEntity ();
			mHero.setPoint (2, 100);
			mHero.id = i + 1;
			mHero.heroClass = UnityEngine.Random.Range (1, 5);
			GameObject go = Instantiate (card) as GameObject;
			go.name = preCardEnemy + i;

			go.transform.position = listPositionEnemy [i].position;
			CardHero cardHero = go.GetComponent<CardHero> ();
			cardHero.initHero (mHero);

			Vector3 pos = go.transform.position;
			pos.y += 4f;
			go.transform.position = pos;

			TweenPosition.Begin (go, 0.4f, listPositionEnemy [i].position);
			Animator ani = go.GetComponentInChildren<Animator>();
			ani.Play ("Jump");
		}

		Invoke ("initActionTestSkill", 2);
	}

	void initActionTestSkill () {
		List<string> listSkillFile = new List<string> ();

		for (int i = 0; i < GGDataBase.getInstanse().dataHero.Count; i++) {
			int heroId = i + 1;
			listSkillFile.Add(GGDataBase.getInstanse().getHero (i + 1).activeSkill.file);
		}

		HashSet<string> listSkillFile1 = new HashSet<string> (listSkillFile); 

		foreach (string skill in listSkillFile1) {
			
			GameObject mGoMe = GameObject.Find (preCardMe + 0);
			GameObject tGoEnemy = GameObject.Find (preCardEnemy + 0);

			Transform posATkMe = listPositionMeAttack [0];

			HeroAttackModel hAct = new HeroAttackModel ();
			hAct.actAttackId = HeroAttackModel.ATK_NORMAL;
			CardSkill action = new CardSkill (mGoMe, hAct, skill, posATkMe.position);

			HeroHitModel hitModel = new HeroHitModel ();
			hitModel.effHealth = 100;
			hitModel.currentHealth = 100;
			CardHit hit = new CardHit (tGoEnemy, hitModel);

			if (skill.IndexOf ("Melee") == 0) {
				

				CardHit[] listcardHit = new CardHit[0];
				CardHit[] listCardHitEnemy = new CardHit[]{ hit };
				weldarel.CardAttackMelee cardAction = new weldarel.CardAttackMelee (action, listcardHit, listCardHitEnemy);
				mlistCardAct.Add (cardAction);
			} else if (skill.IndexOf ("Range") == 0) {

				CardHit[] listcardHit = new CardHit[0];
				CardHit[] listCardHitEnemy = new CardHit[]{ hit };
				weldarel.CardAttackRange cardAction = new weldarel.CardAttackRange (action, listcardHit, listCardHitEnemy);
				mlistCardAct.Add (cardAction);
			} else if (skill.IndexOf("Magic") == 0) {

				CardHit[] listCardHit = new CardHit[5];
				for (int j = 0; j < 5; j++) {
					tGoEnemy = GameObject.Find (preCardEnemy + j);
					listCardHit [j] = new CardHit (tGoEnemy, hitModel);
				}

				CardHit[] listcardHit = new CardHit[0];
				weldarel.CardAttackMagic cardAction = new weldarel.CardAttackMagic (action, listcardHit, listCardHit);
				mlistCardAct.Add (cardAction);
			} else if (skill.IndexOf("Buff") == 0) {
				CardHit[] listCardHit = new CardHit[5];
				for (int j = 0; j < 5; j++) {
					GameObject mGoEnemy = GameObject.Find (preCardMe + j);
					listCardHit [j] = new CardHit (mGoEnemy, hitModel);
				}
				CardHit[] listcardHit = new CardHit[0];
				weldarel.CardBuff cardAction = new weldarel.CardBuff (action, listcardHit, listCardHit);
				mlistCardAct.Add (cardAction);
			} else if (skill.IndexOf("Aoe") == 0) {
				action.posSkill = new Vector3 (0, 0);

				CardHit[] listCardHit = new CardHit[9];
				for (int j = 0; j < 9; j++) {
					tGoEnemy = GameObject.Find (preCardEnemy + j);
					listCardHit [j] = new CardHit (tGoEnemy, hitModel);
				}
				CardHit[] listcardHit = new CardHit[0];
				weldarel.CardAttackAoe cardAction = new weldarel.CardAttackAoe (action, listcardHit, listCardHit);
				mlistCardAct.Add (cardAction);
			} else if (skill.IndexOf("HorAttack") == 0) {
				int CountAttack = 3;
				CardHit[] listCardHit = new CardHit[CountAttack];
				int id = 0;
				int[] listPosMe = new int[3]{ 0, 3, 6 };
				for (int j = 0; j < CountAttack; j++) {
					tGoEnemy = GameObject.Find (preCardEnemy + listPosMe [j]);
					hitModel = new HeroHitModel ();
					hitModel.effHealth = 100;
					hitModel.posHero = listPosMe [j];
					hitModel.currentHealth = 100;
					listCardHit [j] = new CardHit (tGoEnemy, hitModel);
				}
				if (id == 0 || id == 3 || id == 6) {
					action.posSkill = listPositionMeAttack [0].position;
				} else if (id == 1 || id == 4 || id == 7) {
					action.posSkill = listPositionMeAttack [1].position;
				} else if (id == 2 || id == 5 || id == 8) {
					action.posSkill = listPositionMeAttack [2].position;
				}
				CardHit[] listcardHit = new CardHit[0];
				weldarel.CardAttackHor cardAction = new weldarel.CardAttackHor (action, listcardHit, listCardHit);
				mlistCardAct.Add (cardAction);
			} else if (skill.IndexOf("Summon") == 0) {

				CardHit[] listCardHitEnemy = new CardHit[0];
				action.mAttack.actAttackId = HeroAttackModel.SUMMON;
				action.mAttack.heroSumon.Add (new HeroBattleEntity ());

				CardHit[] listcardHit = new CardHit[0];
				weldarel.CardSummon cardAction = new weldarel.CardSummon (action, listcardHit, listCardHitEnemy);
				mlistCardAct.Add (cardAction);
			}
		}

		GameObject[] tList = new GameObject[0];
		GameObject[] tList1 = new GameObject[0];
		mlistCardAct.Add(new weldarel.EndGame(this.gameObject, tList, tList1));
	}

	public void skipBattle () {

		if (isSkip) {
			return;
		}

		isSkip = true;

		if (UserModel.getInstance ().isCheckSkip) {

			if (UserModel.User.baseInfo.vipId < VIPSKIP) {
				Toast.show ("Bạn cần đạt Vip " + VIPSKIP + " để bỏ qua trận đánh!", 1.5f);
			} else {
				mlistCardAct.Clear ();
				GameObject[] tList = new GameObject[0];
				GameObject[] tList1 = new GameObject[0];
				mlistCardAct.Add (new weldarel.EndGame (this.gameObject, tList, tList1));
			}
		} else {
			#if UNITY_EDITOR
			mlistCardAct.Clear ();
			GameObject[] tList = new GameObject[0];
			GameObject[] tList1 = new GameObject[0];
			mlistCardAct.Add (new weldarel.EndGame (this.gameObject, tList, tList1));

			#else
			Toast.show ("Bạn không thể bỏ qua trận đánh!", 1.5f);
			#endif
		}
	}

	void initActionTest () {
		for (int i = 0; i < 1; i++) {
			string preMe = preCardMe;
			string preEnemy = preCardEnemy;
			Transform posATkMe = listPositionMeAttack [1];
			if (isEnemy) {
				preMe = preCardEnemy;
				preEnemy = preCardMe;
				posATkMe = listPositionEnemyAttack [i];
			}

			GameObject tGoMe = GameObject.Find (preMe + i);
			GameObject tGoEnemy = GameObject.Find (preEnemy + 1);

			string name = skillTest.name;
			CardSkill action = new CardSkill (tGoMe, new HeroAttackModel(), skillTest.name, posATkMe.position);
			HeroHitModel hitModel = new HeroHitModel ();
			hitModel.effHealth = 100;
			hitModel.typeEffect = effectTest;
			hitModel.timeEffect = 10;
			hitModel.currentHealth = 100;
			CardHit hit = new CardHit (tGoEnemy, hitModel);
			if (name.IndexOf ("Melee") == 0) {
				
				CardHit[] listCardHit = new CardHit[5];
				for (int j = 0; j < 5; j++) {
					tGoEnemy = GameObject.Find (preEnemy + j);
					listCardHit [j] = new CardHit (tGoEnemy, hitModel);
				}

				CardHit[] listcardHit = new CardHit[0];
				weldarel.CardAttackMelee cardAction = new weldarel.CardAttackMelee (action, listcardHit, listCardHit);
				mlistCardAct.Add (cardAction);
			} else if (name.IndexOf ("Range") == 0) {
				CardHit[] listCardHit = new CardHit[5];
				for (int j = 0; j < 5; j++) {
					tGoEnemy = GameObject.Find (preEnemy + j);
					listCardHit [j] = new CardHit (tGoEnemy, hitModel);
				}
				CardHit[] listcardHit = new CardHit[0];
				weldarel.CardAttackRange cardAction = new weldarel.CardAttackRange (action, listcardHit, listCardHit);
				mlistCardAct.Add (cardAction);
			} else if (name.IndexOf("Magic") == 0) {

				CardHit[] listCardHit = new CardHit[5];
				for (int j = 0; j < 5; j++) {
					tGoEnemy = GameObject.Find (preEnemy + j);
					listCardHit [j] = new CardHit (tGoEnemy, hitModel);
				}

				CardHit[] listcardHit = new CardHit[0];

				weldarel.CardAttackMagic cardAction = new weldarel.CardAttackMagic (action, listcardHit, listCardHit);
				mlistCardAct.Add (cardAction);
			} else if (name.IndexOf("Buff") == 0) {
				CardHit[] listCardHit = new CardHit[5];
				for (int j = 0; j < 5; j++) {
					GameObject mGoEnemy = GameObject.Find (preMe + j);
					listCardHit [j] = new CardHit (mGoEnemy, hitModel);
				}
				CardHit[] listcardHit = new CardHit[0];
				weldarel.CardBuff cardAction = new weldarel.CardBuff (action, listcardHit, listCardHit);
				mlistCardAct.Add (cardAction);
			} else if (name.IndexOf("Aoe") == 0) {
				action.posSkill = new Vector3 (0, 0);

				CardHit[] listCardHit = new CardHit[9];
				for (int j = 0; j < 9; j++) {
					tGoEnemy = GameObject.Find (preEnemy + j);
					listCardHit [j] = new CardHit (tGoEnemy, hitModel);
				}
				CardHit[] listcardHit = new CardHit[0];
				weldarel.CardAttackAoe cardAction = new weldarel.CardAttackAoe (action, listcardHit, listCardHit);
				mlistCardAct.Add (cardAction);
			} else if (name.IndexOf("HorAttack") == 0) {
				int CountAttack = 3;
				CardHit[] listCardHit = new CardHit[CountAttack];
				int id = 0;
				int[] listPosMe = new int[3]{ 0, 3, 6 };
				for (int j = 0; j < CountAttack; j++) {
					tGoEnemy = GameObject.Find (preEnemy + listPosMe [j]);
					hitModel = new HeroHitModel ();
					hitModel.effHealth = 100;
					hitModel.posHero = listPosMe [j];
					hitModel.currentHealth = 100;
					listCardHit [j] = new CardHit (tGoEnemy, hitModel);
				}
				if (id == 0 || id == 3 || id == 6) {
					action.posSkill = listPositionMeAttack [0].position;
				} else if (id == 1 || id == 4 || id == 7) {
					action.posSkill = listPositionMeAttack [1].position;
				} else if (id == 2 || id == 5 || id == 8) {
					action.posSkill = listPositionMeAttack [2].position;
				}

				CardHit[] listcardHit = new CardHit[0];
				weldarel.CardAttackHor cardAction = new weldarel.CardAttackHor (action, listcardHit, listCardHit);
				mlistCardAct.Add (cardAction);
			}
		}
	}

	public void initCardHero (HeroBattleEntity mHero) {
		if (mHero.team == TEAM_ME) {
			GameObject cardOld = GameObject.Find(string.Empty + preCardMe + mHero.pos);
			if (cardOld != null) {
				Destroy (cardOld);
			}

			GameObject go = Instantiate (card) as GameObject;
			go.name = preCardMe + mHero.pos;
			go.transform.position = listPositionMe[mHero.pos].position;
			CardHero cardHero = go.GetComponent<CardHero> ();
			cardHero.initHero (mHero);
			if (Util.isBoss (mHero.id)) {
				go.transform.localScale = new Vector3 (1.5f, 1.5f);
				cardHero.iconHero.enabled = false;
				cardHero.aniBoss.gameObject.SetActive (true);
				Util.initSpine (cardHero.aniBoss, "Spine/Hero/" + mHero.id + "/Hero_" + mHero.id, "Idle", true);
			}
		} else {
			GameObject cardOld = GameObject.Find(string.Empty + preCardEnemy + mHero.pos);
			if (cardOld != null) {
				Destroy (cardOld);
			}
			GameObject go = Instantiate (card) as GameObject;
			go.name = preCardEnemy + mHero.pos;

			go.transform.position = listPositionEnemy[mHero.pos].position;

			CardHero cardHero = go.GetComponent<CardHero> ();
			cardHero.initHero (mHero);
			if (Util.isBoss (mHero.id)) {
				go.transform.localScale = new Vector3 (1.5f, 1.5f);
				cardHero.iconHero.enabled = false;
				cardHero.aniBoss.gameObject.SetActive (true);
				Util.initSpine (cardHero.aniBoss, "Spine/Hero/" + mHero.id + "/Hero_" + mHero.id, "Idle", true);
			}
		}
	}

	public IEnumerator runEffectShowEndGame (PbBattleResult result) {

		assetNameMedalEffect.Append ("Pack/Spine/Medal/");
		yield return new WaitForSeconds (0.5f);
		bool check = false;
		if (result.aMedal.Count >= 2) {
			if (aniSymbolMe && result.teamWin == 1 && result.aMedal [0] > 0) {
				check = true;
				assetNameMedalEffect.Append ("medal").Append (result.aMedal [0] + "/").Append("medal").Append (result.aMedal [0] + "");
				Util.showGo (aniSymbolMe.gameObject);
				Util.initSpineSymbol (aniSymbolMe, result.aMedal [0].ToString (), "Start", false);
			}
			if (aniSymbolEnemy && result.teamWin == 2 && result.aMedal [1] > 0) {
				check = true;
				assetNameMedalEffect.Append ("medal").Append (result.aMedal [1] + "/").Append("medal").Append (result.aMedal [1] + "");
				Util.showGo (aniSymbolEnemy.gameObject);
				Util.initSpineSymbol (aniSymbolEnemy, result.aMedal [1].ToString (), "Start", false);
			}
			if (check) {
				yield return new WaitForSeconds (2.5f);
			}
			Util.hideGo (aniSymbolMe.gameObject);
			Util.hideGo (aniSymbolEnemy.gameObject);
		}
		GameObject go = Util.createPrefabWithParent ("Prefabs/BattleScene/PopupBattleEndGame", Util.CanvasPopupPanel);
		go.GetComponent<PopupEndGame> ().initData (result);
		go.GetComponent<PopupEndGame> ().m_NextFightClickCb = delegate() {
			Debug.Log ("---------- CALL init game for next match");
			initGame();
		};
	}

	public IEnumerator runGame () {
		Debug.Log("------ INIT GAME -----");
		mlistCardAct.Clear ();
		for (int i = 0; i < 9; i++) {
			GameObject mGoMe = GameObject.Find ("card_me_" + i);
			GameObject tGoEnemy = GameObject.Find ("card_enemy_" + i);

			if (mGoMe != null) {
				Destroy (mGoMe);;
			}
			if (tGoEnemy != null) {
				Destroy (tGoEnemy);
			}
		}

		BattleModel mBattle = BattleModel.getInstance ();
		HeroBattleEntity[] lstTeam1 = mBattle.mode.getTeam (true);
		HeroBattleEntity[] lstTeam2 = mBattle.mode.getTeam (false);

		for (int i = 0; i < lstTeam1.Length; i++) {
			if (lstTeam1 [i] != null) {
				HeroBattleEntity mHero = lstTeam1 [i];
				if (mHero.getPoint (2) <= 0) {
					continue;
				}
				yield return new WaitForSeconds (0.1f);

				int idHorse = mHero.horseId;
				string preShow = "ShowUnit";
				if (idHorse != 0) {
					preShow = "ShowUnitHorse";
				}
				UnityEngine.Object go = Resources.Load("Prefabs/Unity/" + preShow, typeof(UnityEngine.Object));
				GameObject show = Instantiate (go) as GameObject;
				show.transform.position = listPositionMe [mHero.pos].position;
				ShowUnit unit = show.GetComponent<ShowUnit> ();
				unit.gameScene = this;
				unit.mHero = mHero;
				if (idHorse != 0) {
					unit.imgHorse.sprite = Util.getSpriteHorseAura (idHorse);
				}
			}
		}

		for (int i = 0; i < lstTeam2.Length; i++) {
			if (lstTeam2 [i] != null) {
				HeroBattleEntity mHero = lstTeam2 [i];
				if (mHero.getPoint (2) <= 0) {
					continue;
				}

				yield return new WaitForSeconds (0.1f);

				int idHorse = mHero.horseId;

				string preShow = "ShowUnit";
				if (idHorse != 0) {
					preShow = "ShowUnitHorse";
				}

				UnityEngine.Object go = Resources.Load ("Prefabs/Unity/" + preShow, typeof(UnityEngine.Object));
				GameObject show = Instantiate (go) as GameObject;
				show.transform.position = listPositionEnemy [mHero.pos].position;
				ShowUnit unit = show.GetComponent<ShowUnit> ();
				unit.gameScene = this;
				unit.mHero = mHero;
				if (idHorse != 0) {
					unit.imgHorse.sprite = Util.getSpriteHorseAura (idHorse);
				}
			}
		}
		Invoke ("firstAction", 1.2f);
	}

	public void initGame () {
		StartCoroutine (runGame());
	}

	public void firstAction () {
		initAction ();
		pauseUpdate = false;
	}

	battle.common.entity.ClientInput lstInputQue = new battle.common.entity.ClientInput();
	public void useSkill (int slot) {
		if (BattleModel.getInstance().mustAuto) {
			return;
		}

		IList<int?> team1Enegies = BattleModel.getInstance().mode.TeamAnger;
		for (int i = 0; i < team1Enegies.Count; i = i + 2) {
			int posName = team1Enegies [i].Value;
			int healthAngry = team1Enegies [i + 1].Value;
			
			if (posName == slot && healthAngry >= 100) {
				int skillId = slot;
				bool check = false;
				for (int j = 0; j < lstInputQue.aPos.Count; j++) {
					int skill = lstInputQue.aPos [j].Value;
					if (Mathf.Abs(skill) == skillId) {
						check = true;
						lstInputQue.aPos [j] = skillId;
					}
				}
				if (!check) {
					lstInputQue.aPos.Add (skillId);
				}

				GameObject mgo = GameObject.Find (preCardMe + slot);
				CardHero card = mgo.GetComponent<CardHero> ();
				card.useSkill (skillId);
			}
		}
	}

	void Update () {

		if (pauseUpdate) {
			return;
		}

		if (mlistCardAct.Count > 0) {
			weldarel.CardAction action = mlistCardAct [0];
			if (UserModel.User.baseInfo.username.Equals (userTestSkill)) {
				if (action.isDone) {
					mlistCardAct.Remove (action);
				} else {
					if (!action.isStart) {
						action.execute ();
					}
				}
			} else {
				if (action.isDone) {
					mlistCardAct.Remove (action);
					if (mlistCardAct.Count == 0) {
						if (!deBugTurn) {
							if (BattleModel.getInstance().modeType == 0) {
								BattleModel.getInstance().lstAttack.Clear();
							}
							initAction ();
						} else {
							pauseUpdate = true;
							btnNextTurn.SetActive (true);
						}
					}
				} else {
					if (!action.isStart) {
						action.execute ();

						if (action.cardAction != null && action.cardAction.mAttack != null) {
							panelSetting.updateTurn (action.cardAction.mAttack.round + "/" + BattleModel.getInstance ().mode.maxRound);
						}
					}
				}
			}
		}
		if (isTest && mlistCardAct.Count == 1) {
			initActionTest ();
		}
	}

	void OnGUI() {
		if(onShowGuiLabel == true){
			int w = 220;
			int h = 80;
			int W = Screen.width;
			int H = Screen.height;
			int X = (W - w) / 2;
			int Y = (H - h) / 2;
			GUI.BeginGroup(new Rect(X, Y, w, h));
			GUI.Box(new Rect(0, 0, w, h), "");
			//Modify name label font
			GUIStyle fontStyle = GUI.skin.GetStyle("Label");
			fontStyle.fontSize = 20;
			fontStyle.alignment = TextAnchor.UpperCenter;
			GUI.Label(new Rect((w/2)-100, (h/2)-40+13, 200, 80), "Please wait to end of the battle", fontStyle);
			GUI.EndGroup();
		}
	}
	#endregion

	#region Encapsulate Methods
	public void menuClick () {
		GameObject go = Util.createPrefabWithParent ("Prefabs/BattleScene/PopupSetting", Util.CanvasPopupPanel);
	}

	public void initAction () {
		genActionList();
	}

	public void Done () {
	}

	public void nextTurn () {
		genActionList ();
		btnNextTurn.SetActive (false);
		pauseUpdate = false;
	}

	public void genActionList () {

		BattleModel mBattle = BattleModel.getInstance ();

		if (BattleModel.getInstance ().modeType == 1) {
			ClientInput ipkt = new ClientInput ();

			ipkt.aPos = new List<int?>();
			if (mBattle.autoSkill || mBattle.mustAuto) {
				IList<int?> listEngies = BattleModel.getInstance().mode.TeamAnger;
				for (int i = 0; i < listEngies.Count; i = i + 2) {
					int posHero = listEngies [i].Value;
					int anger = listEngies [i + 1].Value;

					if (anger >= 100) {
						ipkt.aPos.Add (posHero+1);
						GameObject mgo = GameObject.Find (preCardMe + posHero);
						CardHero card = mgo.GetComponent<CardHero> ();
						card.useSkill (1);
					}
				}
			}

			for (int i = 0; i < lstInputQue.aPos.Count; i++) {
				int skillId = lstInputQue.aPos[i].Value;
				ipkt.aPos.Add (skillId+1);
			}
			lstInputQue.aPos.Clear();
			mBattle.simulate(ipkt);
		}

		if (mBattle.lstAttack.Count == 0) {
			GameObject[] tList = new GameObject[mBattle.lstTeam1.Count];
			for (int k = 0; k < mBattle.lstTeam1.Count; k++) {
				HeroModel hm = mBattle.lstTeam1 [k];
				tList [k] = GameObject.Find (preCardMe + hm.slotNumber);
			}

			GameObject[] tList1 = new GameObject[mBattle.lstTeam2.Count];
			for (int k = 0; k < mBattle.lstTeam2.Count; k++) {
				HeroModel hm = mBattle.lstTeam2 [k];
				tList1 [k] = GameObject.Find (preCardEnemy + hm.slotNumber);
			}

			mlistCardAct.Add (new weldarel.EndGame (this.gameObject, tList, tList1));
		}

		Debug.Log ("============= ACtion " + mBattle.lstAttack.Count);
		for (int i = 0; i < mBattle.lstAttack.Count; i++) {
			HeroAttackModel act = mBattle.lstAttack[i];
			int actId = act.actAttackId;

			string preMe, preEnemy;
			if (act.teamId == TEAM_ENEMY) {
				preEnemy = preCardMe;
				preMe = preCardEnemy;
			} else {
				preMe = preCardMe;
				preEnemy = preCardEnemy;
			}
			GameObject mGoMe = GameObject.Find (preMe + act.posHero);
			CardHero cardHero = mGoMe.GetComponent<CardHero> ();
			string skill = "";
			if (act.actAttackId == HeroAttackModel.ATK_SKILL1) {
				cardHero.useSkill(0);
				skill = GGDataBase.getInstanse().getHero(cardHero.mHero.id).activeSkill.file;
				if(skill.Length == 0){
					skill = "Aoe_1";
				}
			} else if (act.actAttackId == HeroAttackModel.SUMMON) {
				skill = "Summon";
			} else {
				skill = GGDataBase.getInstanse().getHero(cardHero.mHero.id).normalAtk.file;

			}

			CardHit[] listcardHit = new CardHit[act.lstActionHeroMe.Count];
			for (int j = 0; j < listcardHit.Length; j++) {
				GameObject mGoEnemy = GameObject.Find (preMe + act.lstActionHeroMe [j].posHero);
				listcardHit [j] = new CardHit (mGoEnemy, act.lstActionHeroMe [j]);
			}
			CardHit[] listcardHitEnemy = new CardHit[act.lstActionHero.Count];
			for (int j = 0; j < listcardHitEnemy.Length; j++) {
				GameObject tGoEnemy = GameObject.Find (preEnemy + act.lstActionHero [j].posHero);
				listcardHitEnemy [j] = new CardHit (tGoEnemy, act.lstActionHero [j]);
			}
			if (skill.IndexOf("Summon") == 0) {
				Transform posAtk = mGoMe.transform;

				CardSkill mCardSkill = new CardSkill (mGoMe, act, skill, posAtk.position);
				GameObject mtarget = null;
				mCardSkill.posSkill = new Vector3 (0, 0);
				CardHit[] listCardHitEnemy = new CardHit[act.lstActionHero.Count];
				for (int j = 0; j < act.lstActionHero.Count; j++) {
					mtarget = GameObject.Find (preEnemy + act.lstActionHero [j].posHero);
					listCardHitEnemy [j] = new CardHit (mtarget, act.lstActionHero [j]);
				}
				weldarel.CardSummon cardAction = new weldarel.CardSummon (mCardSkill, listcardHit, listCardHitEnemy);
				mlistCardAct.Add (cardAction);
			}
			else if (skill.IndexOf("Melee") == 0) {

				Transform posAtk;
				if (act.teamId == TEAM_ENEMY) {
					posAtk = listPositionEnemyAttack [act.lstActionHero [0].posHero];
				} else {
					posAtk = listPositionMeAttack [act.lstActionHero [0].posHero];
				}

				CardSkill mCardSkill = new CardSkill (mGoMe, act, skill, posAtk.position);
				weldarel.CardAttackMelee cardAction = new weldarel.CardAttackMelee (mCardSkill, listcardHit, listcardHitEnemy);
				mlistCardAct.Add (cardAction);
			} else if (skill.IndexOf("Range") == 0) {

				Transform posAtk;
				if (act.teamId == TEAM_ENEMY) {
					posAtk = listPositionEnemyAttack [act.lstActionHero [0].posHero];
				} else {
					posAtk = listPositionMeAttack [act.lstActionHero [0].posHero];
				}

				CardSkill mCardSkill = new CardSkill (mGoMe, act, skill, posAtk.position);
				weldarel.CardAttackRange cardAction = new weldarel.CardAttackRange (mCardSkill, listcardHit, listcardHitEnemy);
				mlistCardAct.Add (cardAction);
			} else if (skill.IndexOf("Magic") == 0) {
				Transform posAtk;
				if (act.teamId == TEAM_ENEMY) {
					posAtk = listPositionEnemyAttack [act.lstActionHero [0].posHero];
				} else {
					posAtk = listPositionMeAttack [act.lstActionHero [0].posHero];
				}

				CardSkill mCardSkill = new CardSkill (mGoMe, act, skill, Vector3.zero);
				weldarel.CardAttackMagic cardAction = new weldarel.CardAttackMagic (mCardSkill, listcardHit, listcardHitEnemy);
				mlistCardAct.Add (cardAction);
			} else if (skill.IndexOf("Buff") == 0) {
				Transform posAtk;
				if (act.teamId == TEAM_ENEMY) {
					posAtk = listPositionEnemyAttack [act.lstActionHeroMe [0].posHero];
				} else {
					posAtk = listPositionMeAttack [act.lstActionHeroMe [0].posHero];
				}

				CardSkill mCardSkill = new CardSkill (mGoMe, act, skill, Vector3.zero);
				GameObject mtarget = null;
				preEnemy = preMe;
				CardHit[] listCardHitEnemy = new CardHit[act.lstActionHero.Count];
				for (int j = 0; j < act.lstActionHero.Count; j++) {
					mtarget = GameObject.Find (preEnemy + act.lstActionHero [j].posHero);
					listCardHitEnemy [j] = new CardHit (mtarget, act.lstActionHero [j]);
				}
				weldarel.CardBuff cardAction = new weldarel.CardBuff (mCardSkill, listCardHitEnemy, listcardHit);
				mlistCardAct.Add (cardAction);
			} else if (skill.IndexOf("Aoe") == 0) {
				Transform posAtk = mGoMe.transform;

				CardSkill mCardSkill = new CardSkill (mGoMe, act, skill, Vector3.zero);
				GameObject mtarget = null;
				mCardSkill.posSkill = new Vector3 (0, 0);
				CardHit[] listCardHitEnemy = new CardHit[act.lstActionHero.Count];
				for (int j = 0; j < act.lstActionHero.Count; j++) {
					mtarget = GameObject.Find (preEnemy + act.lstActionHero [j].posHero);
					listCardHitEnemy [j] = new CardHit (mtarget, act.lstActionHero [j]);
				}
				weldarel.CardAttackAoe cardAction = new weldarel.CardAttackAoe (mCardSkill, listcardHit, listCardHitEnemy);
				mlistCardAct.Add (cardAction);
			} else if(skill.IndexOf("HorAttack") == 0){
				Transform posAtk;
				if (act.teamId == TEAM_ENEMY) {
					posAtk = listPositionEnemyAttack [act.lstActionHero [0].posHero];
				} else {
					posAtk = listPositionMeAttack [act.lstActionHero [0].posHero];
				}
				CardSkill mCardSkill = new CardSkill (mGoMe, act, skill, posAtk.position);
				GameObject mtarget = null;
				CardHit[] listCardHitEnemy = new CardHit[act.lstActionHero.Count];
				for (int j = 0; j < act.lstActionHero.Count; j++) {
					mtarget = GameObject.Find (preEnemy + act.lstActionHero [j].posHero);
					listCardHitEnemy [j] = new CardHit (mtarget, act.lstActionHero [j]);
				}
				int idEnemy = listCardHitEnemy [0].mHit.posHero;
				Transform[] listPosAtk = act.teamId == TEAM_ENEMY ? listPositionEnemyAttack : listPositionMeAttack;
				if (idEnemy == 0 || idEnemy == 3 || idEnemy == 6) {
					mCardSkill.posSkill = listPosAtk [0].position;
				} else if (idEnemy == 1 || idEnemy == 4 || idEnemy == 7) {
					mCardSkill.posSkill = listPosAtk [1].position;
				} else if (idEnemy == 2 || idEnemy == 5 || idEnemy == 8) {
					mCardSkill.posSkill = listPosAtk [2].position;
				}
				weldarel.CardAttackHor cardAction = new weldarel.CardAttackHor (mCardSkill, listcardHit, listCardHitEnemy);
				mlistCardAct.Add (cardAction);
			}
			if(act.lstEffectRemove.Count > 0) {
				CardRemoveEff[] cardEffs = new CardRemoveEff[act.lstEffectRemove.Count];
				for (int j = 0; j < act.lstEffectRemove.Count ; j++) {
					HeroRemoveEffect temp = act.lstEffectRemove[j];
				string pre = preCardMe;
				if (temp.team == TEAM_ENEMY) {
					pre = preCardEnemy;
				}
				GameObject go = GameObject.Find (pre + temp.pos);
				cardEffs [j] = new CardRemoveEff (go, temp);
			}
			mlistCardAct.Add(new weldarel.CardRemoveEffect (cardEffs));
			}
		}
		weldarel.CardActionDelay delay = new weldarel.CardActionDelay (this.gameObject, 0.6f / BattleModel.getInstance().speedGame);
		mlistCardAct.Add (delay);
	}

	public void releaseTexture ()
	{
		countSkill++;

		if (syn != null) {
			if (countSkill >= 3 && syn.isDone) {
				syn = Resources.UnloadUnusedAssets ();

				Debug.Log ("unload " + countSkill);
				countSkill = 0;
			}
		} else {
			if (countSkill >= 3) {
				syn = Resources.UnloadUnusedAssets ();

				Debug.Log ("unload " + countSkill);
				countSkill = 0;
			}
		}
	}
	#endregion
	public bool pauseUpdate = true;
}
