/*
 * Item cell for a hero: setIdHero stores the id in both idHero and the inherited data field, and
 * setLayoutElement sizes the cell through its LayoutElement.
 */
using UnityEngine;
using UnityEngine.UI;

public class HeroUIScript : BaseItemUI {
	public int idHero { get; private set; }
	
	public void setIdHero(int idHero) {
		this.idHero = idHero;
        data = idHero;
	}

	public void setLayoutElement(float preferredWidth, float preferredHeight) {
		LayoutElement layout = base.gameObject.GetComponent<LayoutElement>();
		layout.preferredWidth = preferredWidth;
		layout.preferredHeight = preferredHeight;
	}
    
}
