/*
 * Shows HeroMemberModel entries in a pooled grid, ordered from highest to lowest getLucChien value
 * of the hero with the given id. fillDataMemberHero copies and sorts the input, refills the shared
 * adapter list and hands it to m_VPool. The cell binder is registered only on the first fill. It
 * reads the heroID field each time a cell is bound, so cells use the id from the latest fill.
 */
using UnityEngine;
using System.Collections.Generic;

public class CatalogHeroMemberController : MonoBehaviour
{
	[SerializeField]
	private GridPoolGroup m_VPool;
	private bool isInitPool = false;

    public PopupChoseHero popup;

    public int heroID;

	// Use this for initialization
	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	List<object> adapter = new List<object> ();
	
	public void fillDataMemberHero (List<HeroMemberModel> lst,int heroID)
	{
        this.heroID = heroID;
		adapter.Clear ();

		// The input is copied into an array so the caller's list keeps its order.
		HeroMemberModel[] tempArray = new HeroMemberModel[lst.Count];
		for (int i = 0; i < lst.Count; i++) {
			tempArray[i] = lst[i];
		}

		//sort by power, highest first
		for (int i = 0; i < tempArray.Length - 1; i++) {
			for (int j = i + 1; j < tempArray.Length; j++) {
				// Swap sort where each pass i leaves the largest remaining value in slot i. For
				// example, values 3,7,5 become 7,3,5 and then 7,5,3.
				if (tempArray[i].mData.getHero(heroID).getLucChien() < tempArray[j].mData.getHero(heroID).getLucChien()) {
					HeroMemberModel temp = tempArray[j];
					tempArray[j] = tempArray[i];
					tempArray[i] = temp;
				}
			}
		}

		for (int i = 0; i < tempArray.Length; i++) {
			adapter.Add (tempArray[i]);
		}


		onShowMember ();
	}
	
	private void onShowMember ()
	{
		initPoolHeroMemeber ();
		m_VPool.setAdapter (adapter, false);
	}
	
	private void initPoolHeroMemeber ()
	{
		// The flag keeps the cell binder from being registered again on later fills.
		if (isInitPool) {
			return;
		}
		
		isInitPool = true;
		
		m_VPool.howToUseCellData (delegate(GameObject go, object data) {
			MemberClanItem controller = go.GetComponent<MemberClanItem> ();
			if (data is HeroMemberModel) {
				controller.initData ((HeroMemberModel)data,heroID);	
			}
		});
	}
}
