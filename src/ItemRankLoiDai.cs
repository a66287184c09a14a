/*
 * One row of the ranking list. initData shows rank, name, points, kingdom (--- when empty) and
 * avatar, and hides the fight button in two cases. It is hidden when the row has no stealPoint and
 * is not the user's, and when the mode is not in STATUS_PLAYING. The row whose username matches
 * the logged-in user is saved as miniLoiDai.memberMe. btnChien refuses once the status is
 * STATUS_REWARD, and asks for confirmation with the gold fee while countDown is above 0. Otherwise
 * it calls loiDaiBattle for this row's user.
 */
using UnityEngine;
using UnityEngine.UI;
using melrano;

public class ItemRankLoiDai : MonoBehaviour {
	public Text number, labelName, labelCup, labelClan;
	public HeroUIScript iconHero;
	public GameObject buttonChien;
	private KingdomMember mModel;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void initData(KingdomMember mModel){
		this.mModel = mModel;
		number.text = "" + mModel.rankGame;
		labelName.text = "" + mModel.screenname;
		labelCup.text = "" + mModel.point;
		labelClan.text = mModel.kingdom;
		if(mModel.kingdom.Length <= 0){
			labelClan.text = "---";
		}
		iconHero.setItemAllTexture (100, mModel.avatar);
		// The button is hidden when stealPoint is 0 or less, except on the user's own row, which
		// the second check can still hide.
		if (mModel.stealPoint <= 0  && mModel.userId != UserModel.getInstance ().baseInfo.id) {
			buttonChien.SetActive (false);
		}
		if (buttonChien != null && UserModel.getInstance ().miniLoiDai.status != MiniLoiDai.STATUS_PLAYING) {
			buttonChien.SetActive (false);
		}
		if (mModel.username.Equals(UserModel.getInstance ().baseInfo.username)) {
			UserModel.getInstance ().miniLoiDai.memberMe = mModel;
		}
	}

	public void btnChien(){
		if (UserModel.getInstance ().miniLoiDai.status == MiniLoiDai.STATUS_REWARD) {
			Toast.show("Lôi đài đã kết thúc hãy nhận thưởng", 1.5f);
			return;
		}
		if (UserModel.getInstance ().miniLoiDai.countDown > 0) {
			PopupConfirm.showYourSelf (
				"Đang trong thời gian dưỡng sức, bạn muốn đánh ngay với " + UIText.StringColor (UserModel.getInstance ().miniLoiDai.feeAtk.ToString () + " vàng", "#ffff00") + " không?",
				"Đánh ngay",
				"Hủy",
				(object a) => {
					reAtk();
				}
			);
			return;
		}
		GGHttpRequest.getInstance().loiDaiBattle(mModel.userId, false);
	}

	public void reAtk() {
		GGHttpRequest.getInstance().loiDaiBattle(mModel.userId, false);
	}

}
