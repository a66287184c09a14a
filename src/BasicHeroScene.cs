/*
 * Lets the player pick a starting hero and enter a screen name. Start clears the choice and routes
 * each hero button's click to onHeroClick, which records the chosen id and highlights that button.
 * onConfirm checks the input and sends the name and hero to the server. When the
 * UPDATE_SCREEN_NAME reply arrives, ProcessKEvent writes the stored name and id into the user
 * model, adds the hero, places it in battle slot 1 and loads HomeScene.
 */
using UnityEngine;
using melrano;
using UnityEngine.UI;

public class BasicHeroScene : GameStateListener {
	[SerializeField]
	private BasicHeroScript[] m_Heroes;

	[SerializeField]
	private Image m_ImgHero;
	[SerializeField]
	private InputField m_IfName;


	public int heroId;
	public string name;
	// Use this for initialization
	void Start ()
	{
		// A heroId of 0 means no hero is chosen yet, and both onHelp and onConfirm test for it.
		heroId = 0;
		name = string.Empty;
		foreach (BasicHeroScript hero in m_Heroes)
		{
			hero.turnOff();
			hero.fillName();
			hero.onClickCallback = onHeroClick;
		}
		Util.hideGo(m_ImgHero.gameObject);
	}
	public void onHelp(){
		if (heroId > 0) {
			HeroInfoPopupScript.showYourSelf (GGDataBase.getInstanse ().getHero (heroId), -1);
		}
	}
	public void onConfirm ()
	{
		// Tags are stripped before the empty check, so input made only of markup is rejected. The
		// field keeps the value for ProcessKEvent to store once the server replies.
		name = UIText.StripHTMLTags (m_IfName.text);
		if (heroId == 0) {
            Toast.show("Bạn hãy chọn tướng đầu tiên!",1.5f);
			return;
		}
		if(string.IsNullOrEmpty(name)){
            Toast.show("Bạn hãy nhập tên!",1.5f);
			return;
		}
		GGHttpRequest.getInstance().updateScreenName (heroId, name);
	}
	public void onHeroClick(object data){
		// The data is the boxed int Id that BasicHeroScript.onClick passes to this callback.
		heroId = (int)data;
		foreach (BasicHeroScript hero in m_Heroes)
		{
			hero.turnOff();
			if (hero.ID == heroId)
			{
				hero.turnOn();
			}
		}
		Util.showGo(m_ImgHero.gameObject);
		m_ImgHero.sprite = Util.getSpriteHeroCard (heroId);
	}
	public override void ProcessKEvent (int eventId, byte[] data)
	{
		base.ProcessKEvent (eventId, data);
		if (eventId == XConstant.UPDATE_SCREEN_NAME)
		{
			UserModel.User.baseInfo.screenname = name;
			UserModel.User.baseInfo.idAvatar = heroId;
			HeroModel item = UserModel.User.addHero(heroId);
			UserModel.User.setHeroToBattle(item, 1);
			LoadScene("HomeScene");
		}
	}
	void Update () {
	
	}
}
