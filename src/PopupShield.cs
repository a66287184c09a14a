/*
 * Popup showing the user's protection shield. With no countdown left it shows the no-shield
 * message and a button to the shop; otherwise it shows the shield explanation and the remaining
 * time. Update redraws the remaining time each frame while the countdown is positive.
 */
using UnityEngine;
using UnityEngine.UI;

public class PopupShield : MonoBehaviour {

	public Text protectedTimeDisplay;
	public Text descr;
	public GameObject buyBtn;

	string title1 = "Bạn đang không có khiên bảo vệ, bạn có thể mua trong khu chợ.";
	string title2 = "Khi bị đánh bại trong thách đấu, bạn sẽ được khiên bảo vệ. Người chơi khác không thể "
							 +"thách đấu và cướp bạc của bạn khi đang có khiên.\n"+"Thời gian bảo vệ còn lại là:";
	// Use this for initialization
	void Start () {

	  // A countdown of zero or less counts as having no shield.
	  if(UserModel.getInstance().countDownShield<=0){
		  descr.text = title1;
		  Util.hideGo(protectedTimeDisplay.gameObject);
		  protectedTimeDisplay.text = ""; 
		  Util.showGo(buyBtn);
	  }else{
		  Util.hideGo(buyBtn);
		  Util.showGo(protectedTimeDisplay.gameObject);
		  descr.text = title2;
		  // Remaining time is formatted as hours, minutes and seconds from the countdown's Time
		  // value.
		  protectedTimeDisplay.text = Timer.calculatingTimeDisplay(UserModel.getInstance().countDownShield.Time, "hh/mm/ss","","","");
	  }
	}

	// Update is called once per frame
	void Update () {

		if(UserModel.getInstance().countDownShield >0){
			protectedTimeDisplay.text = Timer.calculatingTimeDisplay(UserModel.getInstance().countDownShield.Time, "hh/mm/ss","","","");
			if(UserModel.getInstance().countDownShield<=0){
				descr.text = title1;
				Util.hideGo(protectedTimeDisplay.gameObject);
				Util.showGo(buyBtn);
				protectedTimeDisplay.text = "";
			}
		}
	}

	/// <summary>
	/// Leads to the shop scene, where a shield can be bought.
	/// </summary>
	public void BuyOnClick(){
		Game.Instance.netControl.loadScene("ShopScene", true);
	}

    #region STATIC METHODS ==========================
    public static void ShowYourself(){
        Util.createPrefabWithParent("Prefabs/HomeScene/PopupShield",Util.CanvasPopupPanel);
	}
    #endregion ===================================
}
