/*
 * Drives the battle panel for the miniQuocChien event from shared UserModel state. initData draws
 * the player's flag, rank, points and gold, and fills up to three opponent slots. Update ticks the
 * shared countdown down and switches the labels between the waiting time and one available turn.
 * ProcessKEvent parses status pushes and tells the player when the reward phase starts.
 */
using UnityEngine;
using UnityEngine.UI;

public class PanelBattle : GameStateListener
{
	public BattleMem[] mems;

	public Text labelGoldMe;
	public Text labelRank;
	public Text labelPoint;
	public Text labelTimes;
	public Text countTimes;
	public Image flag;

	void Start () {
	}

	public void help(){
		Util.createPrefabWithParent("Prefabs/Scene/Battleground/QuocChien/PopupHelpQuocChien", Util.CanvasPopupPanel);
	}

	public void initData(){

		// Setting showPoint before the toast shows the earned-points toast once; later initData
		// calls skip it.
		if(!UserModel.getInstance().miniQuocChien.showPoint){
			UserModel.getInstance().miniQuocChien.showPoint = true;
			Toast.show("Bạn nhận được " + UserModel.getInstance().miniQuocChien.addPoint + " chiến tích", 1.5f);
		}
		flag.sprite = Util.createSprite("Images/Scene/Battleground/QuocChien/flag_" + UserModel.getInstance().miniQuocChien.kingdomAtk);
		labelRank.text = UserModel.getInstance().miniQuocChien.memberMe.rankGame + "";
		labelPoint.text = UserModel.getInstance().miniQuocChien.memberMe.point + "";
		labelGoldMe.text = UserModel.getInstance().baseInfo.gold.ToString();
		// Members fill slots in order, and slots from the member count up to index 2 are hidden.
		// So mems must hold at least three entries, and at least as many as aMember has.
		for(int i =0; i < UserModel.getInstance().miniQuocChien.listFind.aMember.Count; i++){
			mems[i].initData(UserModel.getInstance().miniQuocChien.listFind.aMember[i]);
		}
		for(int i = UserModel.getInstance().miniQuocChien.listFind.aMember.Count; i < 3; i++){
			mems[i].gameObject.SetActive(false);
		}

		if(UserModel.getInstance().miniQuocChien.countDown > 0)
		{
			labelTimes.text = "Chờ lượt đánh:";
			countTimes.text = Timer.calculatingTimeDisplay(UserModel.getInstance().miniQuocChien.countDown.Time, "hh/mm/ss", string.Empty, string.Empty, string.Empty);
			if(UserModel.getInstance().miniQuocChien.countDown <= 0L)
			{
				labelTimes.text = "Lượt đánh:";
				countTimes.text = "1";
				UserModel.getInstance().miniQuocChien.countDown = 0;
			}
		}
		else
		{
			labelTimes.text = "Lượt đánh:";
			countTimes.text = "1";
		}

	}

	public void buttonBack(){
		GameObject.FindObjectOfType<QuocChienScene>().changeType(0);
	}

	public override void ProcessKEvent(int eventId, byte[] data)
	{
		base.ProcessKEvent(eventId, data);
		if(eventId == XConstant.QUOCCHIEN_STATUS)
		{
			CommonJsonParse.parseQuocChienStatus(data);
			if(UserModel.getInstance().miniQuocChien.status == MiniQuocChien.STATUS_REWARD)
			{
				PopupConfirm.showYourSelf("Quốc chiến đã kết thúc hãy nhận thưởng", string.Empty, "Đóng", null, null, null, null);
			}
		}
	}

	void Update () {
		if(UserModel.getInstance().miniQuocChien.countDown > 0)
		{
			// The time since countDown.TimeNow is subtracted only when it is positive. Once the
			// countdown reaches zero or below, it is clamped to 0 and the labels show one
			// available turn.
			long deltaTime = Timer.calculatingTimePass(UserModel.getInstance().miniQuocChien.countDown.TimeNow);
			if(deltaTime > 0)
			{

				UserModel.getInstance().miniQuocChien.countDown -= deltaTime;
				labelTimes.text = "Chờ lượt đánh:";
				countTimes.text = Timer.calculatingTimeDisplay(UserModel.getInstance().miniQuocChien.countDown.Time, "hh/mm/ss", string.Empty, string.Empty, string.Empty);
				if(UserModel.getInstance().miniQuocChien.countDown <= 0L)
				{
					labelTimes.text = "Lượt đánh:";
					countTimes.text = "1";
					UserModel.getInstance().miniQuocChien.countDown = 0;
				}
			}
		}
	}
}
