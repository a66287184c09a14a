/*
 * Top bar that redraws the user's currencies, name, level, experience, VIP and stamina from
 * UserModel every frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using melrano;
using weldarel;

public class UserInforScript : MonoBehaviour {

public Text gold;
public Text silver;
public Text exp;
public Text name;
public Text attack;
public Text burst;
public Text level;
public Text clan;
public Text vip;
public Image  bar;

void Start () {
}

void Update () {
	updateUserData();

	// updateUserData has just written strength over max; when strength is zero and its cooldown is
	// running, the text is replaced by the cooldown in minutes and seconds.
	if(UserModel.getInstance().baseInfo.strengthCD.Time >0 && UserModel.getInstance().baseInfo.strength==0){
		attack.text = ""+Timer.calculatingTimeDisplay(UserModel.getInstance().baseInfo.strengthCD.Time, "mm/ss","","","");
	
	}else{
		attack.text = UserModel.getInstance().baseInfo.strength+"/"+UserModel.getInstance().baseInfo.strengthMax;
	}
}

public void showInfor() {
	// Opens the same prefab as PopupUserInfor.showYourSelf.
	GameObject go = Util.createPrefabWithParent("Prefabs/HomeScene/PopupUserInfor", Util.CanvasPopupPanel);
}

public void showVip() {
	GameObject go = Util.createPrefabWithParent("Prefabs/HomeScene/PopupVip", Util.CanvasPopupPanel);
}

public void updateUserData()
{
	gold.text = UserModel.User.baseInfo.gold.ToString();
	silver.text = UserModel.User.baseInfo.silver.ToString();
	name.text = UserModel.User.baseInfo.screenname;
	attack.text = UserModel.User.baseInfo.strength+"/"+UserModel.User.baseInfo.strengthMax;
	level.text = UserModel.User.baseInfo.level.ToString();
	long expMax = UserModel.getExpHero (UserModel.User.baseInfo.level);
	exp.text = UserModel.User.baseInfo.exp.ToString()+"/"+expMax;
	
	// The bar fills by the fraction of the level's requirement reached, so 250 of 1000 gives 0.25.
	bar.fillAmount = (float)UserModel.User.baseInfo.exp / expMax;
	burst.text =  UserModel.User.baseInfo.uydanh.ToString();
	vip.text = UserModel.User.baseInfo.vipId.ToString();
}

}
