/*
 * Popup for picking five heroes for the dungeon. ShowYourself creates it under the popup canvas.
 * ButtonGoToSelectClick opens a hero grid, created only once, whose callback hands back the picked
 * ids. ListHerosSelected keeps the first five ids and shows the picked ids on the CardPvp slots.
 * saveListHero asks for confirmation, sends the kept ids and closes the popup.
 */
using UnityEngine;
using System.Collections.Generic;
using melrano;

public class PopupChooseHeroDungeon : MonoBehaviour
{
	public GameObject m_GoPopupSelectHeros;
    public List<CardPvp> lstCard;
    private List<int> lstHeroSelected = new List<int>();
	public void ButtonGoToSelectClick ()
	{
		if (m_GoPopupSelectHeros == null) {
			// The grid is created only once and reused; later clicks just reload its heroes and
			// clear its selection.
			m_GoPopupSelectHeros = Instantiate (Util.createPrefab ("Prefabs/Scene/QuanDoanh/PopupGridSelectHeros")) as GameObject;
			m_GoPopupSelectHeros.transform.SetParent (Util.CanvasPopupPanel);
			m_GoPopupSelectHeros.name = "PopupGridSelectHeros";
		}
		
		PopupGridSelectHeros popup = m_GoPopupSelectHeros.GetComponent<PopupGridSelectHeros> ();
		popup.LoadAllHeros ();
		popup.ClearHeadSelection ();
		
		// Assignment replaces any earlier callback on the reused grid.
		popup.m_ListSelectHerosCb = ListHerosSelected;
		
		m_GoPopupSelectHeros.SetActive (true);
	}
	
	public void ListHerosSelected (List<int> lstHeroIdCheck)
	{
        lstHeroSelected.Clear();
        // Only the first five ids are kept, so the callback must pass at least five.
        for (int i = 0; i < 5; i++)
        {
            lstHeroSelected.Add(lstHeroIdCheck[i]);
        }
		fillDataHeroChoose(lstHeroIdCheck);
	}

    public void saveListHero()
    {
        // With fewer than five kept ids, a toast is shown instead of the confirmation.
        if (lstHeroSelected.Count >= 5)
        {
            PopupConfirm.showYourSelf(
				"Ban co chac chan luu doi hinh? ",
				"Đồng ý",
				"Hủy",
				data => {
					// The popup is destroyed only after the request is sent from the confirm
					// callback; cancelling leaves it open.
					GGHttpRequest.getInstance().chooseHero(lstHeroSelected);
					Destroy(gameObject);
					},null,null,null);
            
        }
        else
        {
            Toast.show("Chon du 5 tuong de tham gia !", 1.5f);
        }
    }

    private void fillDataHeroChoose(List<int> lstHeroIdCheck)
    {
        // Slot i gets id i, so the id list must be at least as long as lstCard.
        for (int i = 0; i < lstCard.Count; i++)
        {
            CardPvp curr = lstCard[i];
            curr.initHeroCard(lstHeroIdCheck[i]);
        }
    }

	public static void ShowYourself ()
	{
		GameObject popup = Util.createPrefabWithParent ("Prefabs/Dungeon/PopupChooseHeroes", Util.CanvasPopupPanel);
	}

	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	public void closeClick ()
	{
		Destroy (gameObject);
	}
}
