/*
 * Shows a row of hero heads, filled either from hero ids looked up in GGDataBase or from hero
 * models.
 */
using System.Collections.Generic;
using UnityEngine;

public class LienDauHeroes : MonoBehaviour
{
	public List<HeroHeadScript> m_ListHeroEquip;

	public GameObject m_GoImageBackground;

	// Use this for initialization
	void Start() {
	
	}

	// Update is called once per frame
	void Update() {
	
	}

	public void ShowBackground(bool show)
	{
		m_GoImageBackground.SetActive(show);
	}

	public void SetListHeroesId(List<int> lstHerosId)
	{
		int minLength = Mathf.Min(m_ListHeroEquip.Count, lstHerosId.Count);
		for (int i = 0; i < minLength; i++) {
			int heroId = lstHerosId[i];
			// Ids of 0 or less skip the slot, leaving its previous hero in place.
			if (heroId <= 0) {
				continue;
			}

			HeroModel heroModel = GGDataBase.getInstanse().getHero(heroId);
			m_ListHeroEquip[i].SetHero(heroModel);
		}
	}

	public void SetListHeroes(List<HeroModel> lstHeroModel)
	{
		for (int i = 0; i < m_ListHeroEquip.Count; i++) {
			if (i < lstHeroModel.Count) {
				m_ListHeroEquip[i].SetHero(lstHeroModel[i]);
			} else {
				// Slots past the end of the list are cleared, unlike in SetListHeroesId.
				m_ListHeroEquip[i].SetHero(null);
			}
		}
	}
}
