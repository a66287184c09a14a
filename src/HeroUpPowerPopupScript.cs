/*
 * Shows a hero's combat power, stats and corruption skill levels in a popup built by showYourSelf,
 * which fills it right after instantiation. Closing plays the hide tween and destroys the popup in
 * the tween's completion callback.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Power of a corrupted hero: its combat power, stats and the levels of its attack and defence
/// corruption skills.
/// </summary>
public class HeroUpPowerPopupScript : MonoBehaviour
{
	[SerializeField]
	private Text m_TextName;
	[SerializeField]
	private Text m_TextLucChien;
	[SerializeField]
	private Text m_TextStat;
	[SerializeField]
	private Text m_TextSkill;

	void Start()
	{
		// The prefab must carry a TweenPopup, because Start and onClose both use it without a null
		// check.
		gameObject.GetComponent<TweenPopup>().onShow();
	}

	private void fillData(HeroModel hero)
	{
		m_TextName.text = hero.name;
		m_TextLucChien.text = Util.FormatThreeDot(hero.getLucChien());
		m_TextStat.text = "Công: " + hero.getStrAtkPoint() + "\nThủ: " + hero.getStrDefPoint() + "\nMáu: " + hero.getStrHpPoint();
		string skills = string.Empty;
		// Attack skills come first, then defence skills, one line each. A skill at level 3 of 5
		// reads "name: 3/5", and every line ends in a newline, the last one included.
		foreach (SkillMaHoaModel skill in hero.lstAtkSkill) {
			skills += skill.skillName + ": " + skill.level + "/" + skill.maxLevel + "\n";
		}
		foreach (SkillMaHoaModel skill in hero.lstDefSkill) {
			skills += skill.skillName + ": " + skill.level + "/" + skill.maxLevel + "\n";
		}
		m_TextSkill.text = skills;
	}

	public void onClose()
	{
		gameObject.GetComponent<TweenPopup>().onHide((object data) => { Destroy(gameObject); });
	}

	public static void showYourSelf(HeroModel hero)
	{
		GameObject go = Util.createPrefabWithParent("Prefabs/Scene/Equip/HeroUpPowerPopup", Util.CanvasPopupPanel);
		go.GetComponent<HeroUpPowerPopupScript>().fillData(hero);
	}
}
