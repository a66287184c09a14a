/*
 * Fills one opponent slot with a kingdom member's name and hero icon, and turns a click on that
 * icon into a battle request that depends on the miniQuocChien status and countdown.
 */
using UnityEngine;
using UnityEngine.UI;

public class BattleMem :MonoBehaviour{
	public Text labelName;
	public HeroUIScript iconHero;
	
	melrano.KingdomMember member;

	void Start()
	{
	}
	
	void Update () {
	}

	public void initData(melrano.KingdomMember member){
		this.member = member;
		labelName.text = member.screenname;
		// Avatars of zero or below are set to 1 on the member object itself before the icon is
		// drawn.
		if(member.avatar <= 0){
			member.avatar = 1;
		}
		iconHero.setItemAllTexture(100, member.avatar, -1, -1, false);
		iconHero.onClickCallback((data) =>{
			chienClick();
		});
	}

	public void chienClick(){
		// STATUS_REWARD shows a popup with only a close button. A positive countdown asks for
		// confirmation, showing feeTurn. Otherwise the battle request is sent at once.
		if(UserModel.getInstance().miniQuocChien.status == MiniQuocChien.STATUS_REWARD)
		{
			PopupConfirm.showYourSelf("Quốc chiến đã kết thúc bạn hãy quay lại doanh trại để lĩnh thưởng", string.Empty, "Đóng", null, null, null, null);
		}
		else if(UserModel.getInstance().miniQuocChien.countDown > 0)
		{
			PopupConfirm.showYourSelf("Đang trong thời gian dưỡng sức, bạn muốn đánh ngay với " + UIText.StringColor(UserModel.getInstance().miniQuocChien.feeTurn.ToString(), "#ffff00") + " vàng không?"
			                          ,"Đánh ngay", "Hủy", (data)=>{
				GGHttpRequest.getInstance().quocChienBattle(member.userId);
			}, null, null, null);
		}
		else
		{
			GGHttpRequest.getInstance().quocChienBattle(member.userId);
		}
	}
}
