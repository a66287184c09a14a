/*
 * Fills a hero card's images from the player's HeroModel: a skin sprite when one is set, otherwise
 * the default card, plus optional class and star markers. It also forwards animation hooks to the
 * scene object.
 */
using UnityEngine;
using UnityEngine.UI;

public class chuyenhon : MonoBehaviour {

	public	Image hero;
	public Image m_class;
	public Image m_evil;

	public void init (int heroId) {
		Debug.Log("SAAAAA: "+heroId);
		HeroModel hm = UserModel.getInstance ().getHero (heroId);

        if (hm.idSkin>0)
        {
            hero.sprite = Util.getSpriteHeroSkin(hm.idSkin);
        }
        else
        hero.sprite = Util.getSpriteHeroCard (heroId);

		// Class and marker images are optional but used only as a pair; the marker shows only when
		// starOver is positive.
		if ((m_class != null) && (m_evil != null)) {
			m_class.sprite = Util.getClassType (hm.classType);

			if (hm.starOver > 0)
				Util.showGo (m_evil.gameObject);
			else
				Util.hideGo (m_evil.gameObject);
		}


    }

    void Start () {

    }

    // Update is called once per frame
    void Update () {
		
	}
	public void startAnimDefau(){
		FindObjectOfType<Chuyenhon_Scene>().startAnimDefau();
	}

	public void startAnimDone()
	{
		FindObjectOfType<Chuyenhon_Scene>().startAnimDone();
	}
}
