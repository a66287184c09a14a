/*
 * Shows the hero a clan mate lent the player. showYourself builds the prefab under the popup
 * canvas and calls fillData. fillData reads the shared UserModel.User.heroSupport record, fills
 * the owner, name, card sprite and the three stat labels, then plays the TweenPopup show
 * animation. onClose plays the hide animation and destroys the object only once that animation
 * reports it has finished.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The hero a clan mate lent the player: the lender and the hero with its stats, from
/// UserModel.User.heroSupport.
/// </summary>
public class PopupSpHeroInfoScript : MonoBehaviour
{
	[SerializeField]
	private Text m_TextOwner;
	[SerializeField]
	private Text m_TextName;
	[SerializeField]
	private Image m_ImgHero;
	[SerializeField]
	private Text m_TextAtk;
	[SerializeField]
	private Text m_TextDef;
	[SerializeField]
	private Text m_TextHp;

	private void fillData()
	{
		UserModel.HeroSpStruct support = UserModel.User.heroSupport;
		m_TextOwner.text = support.ownerHero;
		HeroModel hero;
		// The lender's own hero data is used when it is present, taking the first aHero entry.
		// Without it, or with an empty list, the popup falls back to the GGDataBase entry for
		// support.idHero.
		if (support.userData != null && support.userData.aHero.Count > 0) {
			hero = HeroModel.parse(support.userData.aHero[0], false);
		} else {
			hero = GGDataBase.getInstanse().getHero(support.idHero);
		}
		m_TextName.text = hero.name;
		m_ImgHero.sprite = Util.getSpriteHeroCard(hero.id);
		m_TextAtk.text = hero.getStrAtkPoint();
		m_TextDef.text = hero.getStrDefPoint();
		m_TextHp.text = hero.getStrHpPoint();
		gameObject.GetComponent<TweenPopup>().onShow();
	}

	public void onClose()
	{
		gameObject.GetComponent<TweenPopup>().onHide((object data) => { Destroy(gameObject); });
	}

	public static void showYourself()
	{
		GameObject go = Util.createPrefabWithParent("Prefabs/HomeScene/PopupSpHeroInfo", Util.CanvasPopupPanel);
		go.GetComponent<PopupSpHeroInfoScript>().fillData();
	}
}
