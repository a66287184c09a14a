/*
 * Compact user profile popup showing name, id, level, clan, rank, trophies, medal and avatar, with
 * buttons that open the medal and avatar pickers. After an equip succeeds, PopupMedal and
 * PopupAvatar write back to medalIcon, panelMedal, noneMedal and avatarIcon.
 */
using UnityEngine;
using UnityEngine.UI;

public class PopupUserInforNew : MonoBehaviour {

	public Text name;
	public Text id;
	public Text clan;
	public Text level;
	public Text cup;
	public Image rankIcon;
	public Image medalIcon;
	public Image avatarIcon;
	public GameObject noneMedal;
	public GameObject panelMedal;

	// Use this for initialization
	void Start () {
		gameObject.GetComponent<TweenPopup>().onShow(null);
	    name.text = "User: "+UserModel.User.baseInfo.username;
		id.text = "ID: "+UserModel.User.baseInfo.id;
		level.text = "Cấp độ: "+UserModel.User.baseInfo.level;
		// Any non-zero clanId shows the clan name, and zero shows a dash.
		if(UserModel.User.userClan.clanId != 0){
			clan.text = "Clan: "+UserModel.User.userClan.clanname;
		}else{
			clan.text = "Clan: --";
		}
		rankIcon.sprite = Util.getRankIcon(UserModel.getInstance().rankCup);
		cup.text = Util.FormatThreeDot(UserModel.User.baseInfo.trophy);
		// A medal id of zero or less shows the no-medal placeholder instead of the icon.
		if(UserModel.getInstance().baseInfo.idMedal <=0){
			Util.hideGo(panelMedal);
			Util.showGo(noneMedal);
		}else{
			medalIcon.sprite = Util.createSpriteMedal(UserModel.getInstance().baseInfo.idMedal);
            Util.showGo(panelMedal);
            Util.hideGo(noneMedal);
		}
		// The head sprite is chosen by the current avatar id.
		avatarIcon.sprite = Util.getSpriteHeroHead(UserModel.getInstance().baseInfo.idAvatar);
	}

	public void close(){
		gameObject.GetComponent<TweenPopup>().onHide(null);
	}

	public void ChangeIconMedal(){
		PopupMedal.ShowYourself();
	}

	public void ChangeIconAvatar(){
		PopupAvatar.ShowYourself();
	}
	// Update is called once per frame
	void Update () {}
	public static void showYourSelf(){
		Util.createPrefabWithParent("Prefabs/HomeScene/PopupUserInfoNew", Util.CanvasPopupPanel);
	}
}
