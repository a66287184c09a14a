/*
 * Fills one ranking row with a member's rank, name, points and hero icon, and picks a rank icon by
 * rank band.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemRankQuocChien : MonoBehaviour {
	public Text labelRank;
	public Text labelName;
	public Text labelPoint;
	public HeroUIScript iconHero;
	public Image iconRank;

	void Start () {
	
	}

	public void initData(melrano.KingdomMember member){
		labelRank.text = member.rankGame + "";
		labelName.text = member.screenname;
		labelPoint.text = member.point + "";
		iconHero.setItemAllTexture(100, member.avatar, -1, -1, false);
		// Ranks 2 to 10 get icon_pho and ranks above 10 get icon_linh. Rank 1, or any rank of zero
		// or below, falls to icon_tuong.
		if(member.rankGame > 1 && member.rankGame <= 10){
			iconRank.sprite = Util.createSprite("Images/Scene/Battleground/QuocChien/icon_pho");
		} else if(member.rankGame > 10){
			iconRank.sprite = Util.createSprite("Images/Scene/Battleground/QuocChien/icon_linh");
		} else {
			iconRank.sprite = Util.createSprite("Images/Scene/Battleground/QuocChien/icon_tuong");
		}

	}
	
	void Update () {
	
	}
}
