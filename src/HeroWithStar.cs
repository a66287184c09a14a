/*
 * Hero portrait with a star row. fillData sets the portrait and turns on the first hero.star
 * stars, e.g. star 3 lights indices 0 to 2. It shows the extra badge with starOver only when that
 * value is above 0. onClickCallback wraps the portrait's click so the callback receives the stored
 * hero id.
 */
using UnityEngine;
using UnityEngine.UI;

public class HeroWithStar : MonoBehaviour {


	[SerializeField]
	private HeroUIScript m_HeroUI;
	[SerializeField]
	private OnOffScript[] m_Stars;

	[SerializeField]
	private GameObject m_GoEvil;

	private int idHero;

	private OnPublicDataCallback onClickCB;

	public void onClickCallback(OnPublicDataCallback func) {
		onClickCB = func;
		m_HeroUI.onClickCallback(delegate(object data) {
			if (onClickCB != null) {
				onClickCB.Invoke(idHero);
			}
		});
	}

	public void fillData(HeroModel hero) {
		idHero = hero.id;
		m_HeroUI.setIdHero(hero.id);
		m_HeroUI.setItemAllTexture (100, hero.resKey, hero.classType);
		for (int i=0;i<m_Stars.Length;i++) {
			OnOffScript item = m_Stars[i];
			item.turnOff();
			if (i < hero.star) {
				item.turnOn();
			}
		}
		Util.hideGo (m_GoEvil);
		if (hero.starOver > 0) {
			Util.showGo (m_GoEvil);
			m_GoEvil.GetComponentInChildren<Text> ().text = hero.starOver + "";
		}
	}
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
