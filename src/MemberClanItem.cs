using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One clan member's copy of a hero: the member's name and that hero's combat power.
/// </summary>
public class MemberClanItem : MonoBehaviour
{
	[SerializeField]
	private Text m_TextName;
	[SerializeField]
	private Text m_TextLucChien;
	[SerializeField]
	private Image m_ImgHero;

	public void initData(HeroMemberModel member, int heroId)
	{
		HeroModel hero = member.mData.getHero(heroId);
		m_TextName.text = member.mData.baseInfo.screenname;
		m_TextLucChien.text = Util.FormatThreeDot(hero.getLucChien());
		m_ImgHero.sprite = Util.getSpriteHeroHead(heroId);
	}
}
