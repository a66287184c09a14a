/*
 * Drives the top menu bar. It sets the avatar sprite once at start, refreshes the experience fill
 * bar every frame, and opens the user info or VIP benefit popups when their buttons are clicked.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuTopScript : MonoBehaviour
{
    public Image m_ImgExpFill;
    public Image iconAvatar;

    public void onShowInfoDetail()
    {
        PopupUserInforNew.showYourSelf();
    }

    public void onShowVipBenefit()
    {
        PopupBenifetStoreIAP.ShowYourself(2);
    }

	// Use this for initialization
	void Start () {
        //set avatar
        iconAvatar.sprite = Util.getSpriteHeroHead(UserModel.getInstance().baseInfo.idAvatar);
	}
	
	// Update is called once per frame
	void Update () {
        long nexCheckPointExp = UserModel.getExpHero(UserModel.User.baseInfo.level);
        // The fill is the current exp divided by the threshold for the current level, so 150 of
        // 600 gives 0.25.
        m_ImgExpFill.fillAmount = (float)UserModel.User.baseInfo.exp / (float)nexCheckPointExp;
	}
}
