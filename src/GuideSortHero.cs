/*
 * Demo popup for the hero-sorting guide. It shows the first two battle heroes on two cards and,
 * after done is called, removes itself on the next frame in which the left mouse button or touch
 * is held.
 */
using UnityEngine;

public class GuideSortHero : MonoBehaviour {
	public CardHeroSorting card1;
	public CardHeroSorting card2;

	bool isDone;

	// Use this for initialization
	void Start () {
		// Needs at least two battle heroes; initGuideScene only opens this guide when there are
		// more than one.
		HeroModel mod = UserModel.getInstance().getHeroBattle()[0];
		card1.heroId = mod.id;
		card1.imgHero.sprite = Util.getSpriteHeroCard(mod.id);
		card1.imgIcon.sprite = Util.getClassType(mod.classType);
		card1.GetComponent<UnityEngine.UI.Image>().sprite = Util.getSpriteBgrClassType(mod.classType);

		
		
		mod = UserModel.getInstance().getHeroBattle()[1];
		card2.heroId = mod.id;
		card2.imgHero.sprite = Util.getSpriteHeroCard(mod.id);
		card2.imgIcon.sprite = Util.getClassType(mod.classType);
		card2.GetComponent<UnityEngine.UI.Image>().sprite = Util.getSpriteBgrClassType(mod.classType);
	}

	public void done()
	{
		isDone = true;
	}
	
	// Update is called once per frame
	void Update () {
		// GetMouseButton reports a held button, so a press that is still down when done runs
		// closes the popup at once.
		if(isDone && Input.GetMouseButton(0))
		{
			Destroy(this.gameObject);
		}
	}
}
