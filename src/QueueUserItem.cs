/*
 * Fills a queue row for one player: the hero head icon and class border come from heroId, and the
 * text shows screen name, clan name and level.
 */
using UnityEngine;
using UnityEngine.UI;

public class QueueUserItem : GameStateListener
{
	public Image icon;
	public Image border;
	public Image bar;
	public Text lname;
	public Text lleague;
	public Text llevel;
	
	void Start () {
	
	}
	
	void Update () {
	
	}

	public void fillData(int index, QueueUserModel data){
		int heroId = data.heroId;
		int level  = data.level;
		string name = data.screenname;
		string clan = data.clanName;
		// The hero looked up in GGDataBase is used only for its classType, which picks the border.
		HeroModel h = GGDataBase.getInstanse().getHero(heroId);
		icon.sprite = Util.getSpriteHeroHead(heroId);
		border.sprite = Util.getHeroBorder(h.classType);
		lname.text = name;
		lleague.text = "Liên minh: " + clan;
		llevel.text = "Cấp độ: " + level;
	}
}
