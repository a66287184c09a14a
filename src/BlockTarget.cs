/*
 * Manages one shared overlay named "BlockTarget" under the popup canvas, which every method finds
 * by that name. show creates it from a prefab on first use and moves it to the last sibling so it
 * draws above the other popups. hide only deactivates it, while destroy removes it, so the next
 * show creates it again.
 */
using UnityEngine;

public class BlockTarget {

	public static void show(){
		Transform block = Util.CanvasPopupPanel.Find ("BlockTarget");
		if(block == null){
			GameObject prefab = Util.createPrefabWithParent ("Prefabs/Common/BlockTarget", Util.CanvasPopupPanel);
			// Renamed so that later Find calls with this name match it.
			prefab.name = "BlockTarget";
			block = prefab.transform;
		}
		block.SetAsLastSibling ();
		Util.showGo (block.gameObject);
	}
	public static void hide(){
        Transform block = Util.CanvasPopupPanel.Find("BlockTarget");
        if (block != null)
        {
            Util.hideGo(block.gameObject);
        }
	}

	public static void destroy(){
        Transform block = Util.CanvasPopupPanel.Find("BlockTarget");
        if (block != null)
        {
            GameObject.Destroy(block.gameObject);
        }
	}

	void Start () {
		
	}
	
	void Update () {
		
	}
}
