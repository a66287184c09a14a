/*
 * Shows one target row in the wanted list and starts an attack on it. Both initData overloads fill
 * the labels and show the execute button only for targets not yet done that are not the local
 * user. The attack reply sets up BattleModel and opens the battle scene. A PvP result reply
 * updates the user's stats and PvP models before loading the same scene.
 */
using UnityEngine;
using UnityEngine.UI;


public class wanted_item : GameStateListener {

	public Image icon;
	public Image border;
	public Text lName;
	public Text lLeague;
	public Text lMll;
	public Text lCup;
	public GameObject objExecute;
	/// <summary>
	/// Target of the attack request sent by onExecute.
	/// </summary>
	int userId;
	public void initData(WantedItemModel data){
		this.userId = data.userId;
		HeroModel hero = GGDataBase.getInstanse().getHero(data.heroId);
		this.icon.sprite = Util.getSpriteHeroHead(data.heroId);
		this.lName.text = data.screenName;
		this.lLeague.text = "Liên minh: " + data.clanName;
		this.lMll.text = "" + data.mll;
		this.lCup.text = "" + data.cup;
		if (data.isDone) {
			this.objExecute.SetActive (false);
		} else {
			this.objExecute.SetActive (true);
		}

		// The user check runs last, so the local user's own row never shows the execute button,
		// whatever isDone is.
		if (data.userId == UserModel.User.baseInfo.id) {
			this.objExecute.SetActive (false);
		}
	}


	/// <summary>
	/// Same rules as the model overload, with the values passed one by one.
	/// </summary>
	public void initData(bool isDone,int userId, int heroId, int mll, int cup, string screenName, string clanName){
		this.userId = userId;
		HeroModel hero = GGDataBase.getInstanse().getHero(heroId);
		this.icon.sprite = Util.getSpriteHeroHead(heroId);
		this.lName.text = screenName;
		this.lLeague.text = "Liên minh: " + clanName;
		this.lMll.text = "" + mll;
		this.lCup.text = "" + cup;
		if(isDone){
			this.objExecute.SetActive(false);
		}else{
			this.objExecute.SetActive(true);
		}

		if (userId == UserModel.User.baseInfo.id) {
			this.objExecute.SetActive (false);
		}
	}

	/// <summary>
	/// The reply comes back through ProcessKEvent as WANTED_ATK.
	/// </summary>
	public void onExecute(){
		GGHttpRequest.getInstance().wanted_atk(this.userId);
	}

	public override void ProcessKEvent (int actionId, byte[] data)
	{
		base.ProcessKEvent (actionId, data);

		// backScene and idTabBegin = 5 make the game return from battle to the mini-game scene on
		// tab 5.
		if(actionId == XConstant.WANTED_ATK){
			melrano.PbBattleInfo battle = GGHttpRequest.parse<melrano.PbBattleInfo>(data);

            BattleModel.resetData(true);
			BattleModel.getInstance().parseData(battle);
			BattleModel.getInstance().backScene = "MiniGameScene";

			MiniGameScene.idTabBegin = 5;
			this.LoadScene("BattleScene", false);
		}else if (actionId == XConstant.PVP_RESULT) {
            // Resets the shield countdown to -1 and marks the result to be shown.
            UserModel.getInstance().countDownShield = (TimeStruct)(-1L);
            PvpResultModel.getInstance().isShow = true;

            // aLong[0..6] overwrite silver, trophy, league cup, strength, the strength countdown,
            // level and exp.
            melrano.CommonVector result = GGHttpRequest.parse<melrano.CommonVector>(data);

            //silver
            UserModel.User.baseInfo.silver = result.aLong[0];

            //cup
            UserModel.User.baseInfo.trophy = (int)result.aLong[1];

            //cup ldao
            UserModel.User.baseInfo.uydanh = (int)result.aLong[2];

            //sinh lực
            UserModel.User.baseInfo.strength = (int)result.aLong[3];
            UserModel.User.baseInfo.strengthCD = (TimeStruct)(long)(int)result.aLong[4]; //time

            //level       
            UserModel.User.baseInfo.level = (int)result.aLong[5];

            //exp
            UserModel.User.baseInfo.exp = (int)result.aLong[6];

            // aLong[7..10] hold this battle's rewards (silver, cup, stars, exp) for the result
            // screen.
            PvpResultModel.getInstance().silver = (int)result.aLong[7];
            PvpResultModel.getInstance().cup = (int)result.aLong[8];
            PvpResultModel.getInstance().sao = (int)result.aLong[9];
            PvpResultModel.getInstance().exp = (int)result.aLong[10];
            PvpModel.getInstance().attacked = true;
            PvpModel.getInstance().pvpType = 0;
            this.LoadScene("BattleScene", false);
        }
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
