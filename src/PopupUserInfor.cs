/*
 * Popup listing the user's server, id, level, experience, currencies, stamina, VIP and combat
 * power, all read from UserModel once in Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class PopupUserInfor : MonoBehaviour {

	public Text labelServer;
	public Text id;
	public Text level;
	public Text exp;
	public Text star;
	public Text gold;
	public Text silver;
	public Text cup;
	public Text theluc;
	public Text time;
	public Text vip;
	public RectTransform content;
	public Text textLucChien;
	// Use this for initialization
	void Start () {
		gameObject.GetComponent<TweenPopup>().onShow(null);
	    labelServer.text = "Máy chủ: "+UserModel.User.loginInfo.servername;
		id.text = "ID: "+UserModel.User.baseInfo.id;
		level.text = "Cấp độ: "+UserModel.User.baseInfo.level;
		// The experience cap is the requirement for the current level, taken from
		// UserModel.getExpHero.
		long expMax = UserModel.getExpHero (UserModel.User.baseInfo.level);
		exp.text = "Kinh nghiệm: "+UserModel.User.baseInfo.exp.ToString()+"/"+expMax;
		star.text = Util.FormatThreeDot(UserModel.User.baseInfo.uydanh);
		cup.text = Util.FormatThreeDot(UserModel.User.baseInfo.trophy);
		gold.text = Util.FormatThreeDot(UserModel.User.baseInfo.gold);
		silver.text =  Util.FormatThreeDot(UserModel.User.baseInfo.silver);
		theluc.text = "Thể lực: "+UserModel.User.baseInfo.strength+"/"+UserModel.User.baseInfo.strengthMax;
		vip.text = "VIP "+UserModel.User.baseInfo.vipId;
		textLucChien.text = "Lực chiến: "+Util.FormatThreeDot(UserModel.User.baseInfo.mLucChien);
		// The combat power text is set before this update request is sent, so it shows the value
		// held at Start.
		GGHttpRequest.getInstance().updateChienLuc();
	}

	public void close(){
		gameObject.GetComponent<TweenPopup>().onHide(null);
	}
	// Update is called once per frame
	void Update () {}
	/// <summary>
	/// Instantiates the prefab under the popup canvas, and Start then fills it.
	/// </summary>
	public static void showYourSelf(){
		Util.createPrefabWithParent("Prefabs/HomeScene/PopupUserInfor", Util.CanvasPopupPanel);
	}
}
