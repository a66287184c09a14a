/*
 * Shows a grid of hero heads built once from `UserModel.User.dataHero` and tracks the checked hero
 * ids. At most five ids are kept, and the oldest checks are dropped as new ones arrive. Saving
 * needs five checks, then hides the grid and passes the id list to `m_ListSelectHerosCb`. Other
 * methods preset checks, clear them, or tag heads with a team id by matching `m_HeroModel.id`.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class PopupGridSelectHeros : MonoBehaviour
{
	private List<GameObject> m_LstGoHerosHead = new List<GameObject>();

	public delegate void DelegateListHeroSelected(List<int> lstHerosId);

	[SerializeField]
	private GameObject m_PrefabHeroHead;

	private bool m_LoadedHeros;

	[SerializeField]
	private Transform m_TfScrollContent;

	/// <summary>
	/// Receives the `m_LstIdHeroCheck` list object itself on save.
	/// </summary>
	public PopupGridSelectHeros.DelegateListHeroSelected m_ListSelectHerosCb;

	[HideInInspector]
	public List<int> m_LstIdHeroCheck = new List<int>();

	private void Start()
	{
		this.LoadAllHeros();
	}

	public void ButtonCloseClick()
	{
		base.gameObject.SetActive(false);
	}

	public void ButtonSaveClick()
	{
		if (this.m_LstIdHeroCheck.Count < 5)
		{
			Toast.show("Hãy chọn đủ 5 tướng", 1.5f);
			return;
		}
		base.gameObject.SetActive(false);
		if (this.m_ListSelectHerosCb != null)
		{
			this.m_ListSelectHerosCb(this.m_LstIdHeroCheck);
		}
	}

	public void LoadAllHeros()
	{
		// The guard keeps repeated calls, including the one from Start, from creating a second set
		// of heads.
		if (this.m_LoadedHeros)
		{
			return;
		}
		List<HeroModel> list = new List<HeroModel>();
		List<HeroModel> list2 = new List<HeroModel>();
		foreach (KeyValuePair<int, HeroModel> pair in UserModel.User.dataHero)
		{
			HeroModel value = pair.Value;
			list.Add(value);
		}
		this.m_LstGoHerosHead.Clear();
		this.m_LoadedHeros = true;
		foreach (HeroModel hero in list)
		{
			GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(this.m_PrefabHeroHead, this.m_TfScrollContent);
			this.m_LstGoHerosHead.Add(gameObject);
			HeroHeadLienDau component = gameObject.GetComponent<HeroHeadLienDau>();
			component.fillData(hero);
			// Each head reports its check changes to `HeroHeadCheckStateChanged`, which keeps
			// `m_LstIdHeroCheck` in step with the grid.
			component.m_HeroSwitchCheckStateCb = new Action<bool, int>(this.HeroHeadCheckStateChanged);
		}
	}

	public void HeroHeadCheckStateChanged(bool check, int heroId)
	{
		if (!check)
		{
			// Unchecking an id that is not in the list leaves the list unchanged.
			this.m_LstIdHeroCheck.Remove(heroId);
		}
		else if (!this.m_LstIdHeroCheck.Contains(heroId))
		{
			this.m_LstIdHeroCheck.Add(heroId);
			// Keeps the five newest checks in order, e.g. [a,b,c,d,e] plus f becomes [a..f], num =
			// 1, head a is unchecked, and GetRange(1,5) leaves [b,c,d,e,f].
			if (this.m_LstIdHeroCheck.Count > 5)
			{
				int num = this.m_LstIdHeroCheck.Count - 5;
				for (int i = 0; i < num; i++)
				{
					this.UncheckHero(this.m_LstIdHeroCheck[i]);
				}
				this.m_LstIdHeroCheck = this.m_LstIdHeroCheck.GetRange(num, 5);
			}
		}
		global::Debug.Log("------ NUM HERO CHECK :" + this.m_LstIdHeroCheck.Count);
	}

	public void ClearHeadSelection()
	{
		this.m_LstIdHeroCheck.Clear();
		foreach (GameObject goHead in this.m_LstGoHerosHead)
		{
			HeroHeadLienDau component = goHead.GetComponent<HeroHeadLienDau>();
			component.ClearHeadSelection();
		}
	}

	public void SetListHerosCheck(List<HeroModel> lstHeroCheck)
	{
		// Only heroes that have a head in the grid are checked and added; no five-hero limit is
		// applied here.
		this.m_LstIdHeroCheck.Clear();
		List<int> lstHeroId = new List<int>();
		foreach (HeroModel hero in lstHeroCheck)
		{
			lstHeroId.Add(hero.id);
		}
		foreach (GameObject goHead in this.m_LstGoHerosHead)
		{
			HeroHeadLienDau component = goHead.GetComponent<HeroHeadLienDau>();
			if (lstHeroId.Contains(component.m_HeroModel.id))
			{
				component.SetCheck(true);
				this.m_LstIdHeroCheck.Add(component.m_HeroModel.id);
			}
		}
	}

	public void UncheckHero(int heroId)
	{
		foreach (GameObject goHead in this.m_LstGoHerosHead)
		{
			HeroHeadLienDau component = goHead.GetComponent<HeroHeadLienDau>();
			if (heroId == component.m_HeroModel.id)
			{
				component.SetCheck(false);
			}
		}
	}

	/// <summary>
	/// Only tags the matching heads with `teamId`; the checked list is not changed.
	/// </summary>
	public void SetListHerosOtherTeam(int teamId, List<HeroModel> lstHeroTeam)
	{
		List<int> lstHeroId = new List<int>();
		foreach (HeroModel hero in lstHeroTeam)
		{
			lstHeroId.Add(hero.id);
		}
		foreach (GameObject goHead in this.m_LstGoHerosHead)
		{
			HeroHeadLienDau component = goHead.GetComponent<HeroHeadLienDau>();
			if (lstHeroId.Contains(component.m_HeroModel.id))
			{
				component.SetTeamId(teamId);
			}
		}
	}
}
