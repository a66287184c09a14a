/*
 * Shows one daily target slot and responds to taps on it. onUpdateState switches the icon and
 * swaps the title and status objects by isEngage. A tap shows one of three popups; confirming the
 * fight popup loads the PvP scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class SlotMG_6 : MonoBehaviour {

	public bool isEngage = false;
	public bool isDoable = false;
	public Image icon;
	public GameObject status;
	public GameObject title;

	/// <summary>
	/// The flags are plain fields, so callers must call this again after changing isEngage for the
	/// icon to match.
	/// </summary>
	public void onUpdateState(){
		if (this.isEngage) {
			this.icon.sprite = Util.createSprite ("Images/Scene/MiniGame/TramTuong/pvp_matchdone");
			this.title.SetActive (false);
			this.status.SetActive (true);
		} else {
			this.icon.sprite = Util.createSprite ("Images/Scene/MiniGame/TramTuong/pvp_match");
			this.title.SetActive (true);
			this.status.SetActive (false);
		}
	}

	/// <summary>
	/// isDoable is checked first, so a slot that is not yet doable shows the later-days message
	/// even when isEngage is true.
	/// </summary>
	public void onSlotClick(){
		if (!this.isDoable) {
			PopupConfirm.showYourSelf ("Mục tiêu này chỉ có thể thực hiện vào những ngày kế tiếp", string.Empty, "Đóng", null, null, null, null);
			return;
		}
		// Only an unfinished, doable slot offers the jump to battle, through the confirm callback.
		if (!this.isEngage) {
			PopupConfirm.showYourSelf ("Xác nhận chuyển đến màn hình chiến đấu", "Xác nhận", "Hủy", delegate(object data) {
				Game.Instance.netControl.loadScene("PvPScene" , true);
			}, null, null, null);
		} else {
			PopupConfirm.showYourSelf ("Bạn đã hoàn thành mục tiêu này", string.Empty, "Đóng", null, null, null, null);
		}
	}
}
