/*
 * Fills a popup with one hero's card art, class, active skill, stats and fate partner.
 * showYourSelf creates the popup under the popup canvas and calls fillData right after
 * instantiation. Unity calls Start later than that, so the show tween plays on a popup that is
 * already filled.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Read-only detail of one hero: card, class, skill and stats. userLevel is the owner's level for
/// stats of another player's hero; -1 shows the hero's own values.
/// </summary>
public class HeroInfoPopupScript : MonoBehaviour
{
	[SerializeField]
	private Text m_TextName;
	[SerializeField]
	private Text m_TextClass;
	[SerializeField]
	private Image m_ImgClass;
	[SerializeField]
	private Image m_ImgCard;
	[SerializeField]
	private Image m_ImgHero;
	[SerializeField]
	private Image m_ImgSkill;
	[SerializeField]
	private Text m_TextSkillName;
	[SerializeField]
	private Text m_TextSkillDesc;
	[SerializeField]
	private Text m_TextAtk;
	[SerializeField]
	private Text m_TextDef;
	[SerializeField]
	private Text m_TextHp;
	[SerializeField]
	private Text m_TextAnger;
	[SerializeField]
	private Text m_TextFate;

	void Start()
	{
		TweenPopup tween = gameObject.GetComponent<TweenPopup>();
		// The tween is optional. A prefab without TweenPopup simply appears.
		if (tween != null) {
			tween.onShow();
		}
	}

	public void fillData(HeroModel hero, int userLevel)
	{
		m_TextName.text = hero.name;
		m_TextClass.text = Util.getTextClassHero(hero.classType);
		m_ImgClass.sprite = Util.getClassType(hero.classType);
		m_ImgCard.sprite = Util.getSpriteBgrClassType(hero.classType);
		// A positive skin id takes the skin art over the hero's default card found by hero id.
		if (hero.idSkin > 0) {
			m_ImgHero.sprite = Util.getSpriteHeroSkin(hero.idSkin);
		} else {
			m_ImgHero.sprite = Util.getSpriteHeroCard(hero.id);
		}

		// With no active skill, the skill image and texts keep whatever the prefab holds.
		if (hero.activeSkill != null) {
			m_ImgSkill.sprite = Util.createSpriteSkill(hero.activeSkill.skillImage);
			m_TextSkillName.text = hero.activeSkill.name;
			m_TextSkillDesc.text = hero.activeSkill.desc;
		}

		// Any level above zero uses the level-based base stats. Both 0 and -1 show the hero's own
		// stat strings. Anger takes no level.
		if (userLevel > 0) {
			m_TextAtk.text = hero.getBaseAtk(userLevel) + "";
			m_TextDef.text = hero.getBaseDef(userLevel) + "";
			m_TextHp.text = hero.getBaseHp(userLevel) + "";
			m_TextAnger.text = hero.getBaseAnger() + "";
		} else {
			m_TextAtk.text = hero.getStrAtkPoint();
			m_TextDef.text = hero.getStrDefPoint();
			m_TextHp.text = hero.getStrHpPoint();
			m_TextAnger.text = hero.getStrAngerPoint();
		}

		if (hero.fate > 0) {
			// fate holds another hero's id, and that hero's name is read from the database. A
			// value of zero or less clears the line.
			m_TextFate.text = "Ra trận cùng " + GGDataBase.getInstanse().getHero(hero.fate).name;
		} else {
			m_TextFate.text = string.Empty;
		}
	}

	public void onClose()
	{
		// Destroys the popup at once, without a hide tween.
		Destroy(gameObject);
	}

	public static void showYourSelf(HeroModel hero, int userLevel)
	{
		GameObject go = Util.createPrefabWithParent("Prefabs/Common/HeroInfoPopup", Util.CanvasPopupPanel);
		go.GetComponent<HeroInfoPopupScript>().fillData(hero, userLevel);
	}
}
