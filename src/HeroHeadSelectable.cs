/*
 * A selectable hero portrait whose check mark follows SetSelect. A click does not change the
 * selection itself: it reports the hero id and the toggled state to m_HeroSwitchCheckStateCb,
 * which must call SetSelect to apply it.
 */
using UnityEngine;
using System;

public class HeroHeadSelectable : MonoBehaviour {

	[HideInInspector]
	public int m_HeroId = -1;
	public GameObject m_GoCheck;
	private bool m_Selected;

	public Action<int, bool> m_HeroSwitchCheckStateCb;

	// Use this for initialization
	void Start () {
	
	}

	public void SetSelect (bool selected)
	{
		m_Selected = selected;
		if( m_GoCheck != null )
		{
			m_GoCheck.SetActive(selected);
		}
	}

	public void OnClick ()
	{
		if( m_HeroSwitchCheckStateCb != null )
		{
			m_HeroSwitchCheckStateCb(m_HeroId, !m_Selected);
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
