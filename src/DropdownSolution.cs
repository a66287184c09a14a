/*
 * Fixes the layering of an opened dropdown and closes it on an outside press. A click finds the
 * list object by its name and sets the sorting layer on its Canvas. Update then destroys the list
 * when the left mouse button is held outside both the dropdown and the list.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
public class DropdownSolution : MonoBehaviour, IPointerClickHandler {
	[SerializeField]
	private Dropdown m_DropDown;

	private GameObject dropdownList;

	[SerializeField]
	private string m_SortingLayer = "Default";

	public void OnPointerClick (PointerEventData eventData)
	{
		// GameObject.Find returns only active objects, so this finds the list only while it is
		// open.
		dropdownList = GameObject.Find ("Dropdown List");
		if (dropdownList != null) {
			dropdownList.GetComponent<Canvas> ().sortingLayerName = m_SortingLayer;
		}
	}

	public Dropdown self{
		get{ 
			return m_DropDown; 
		}
	}
	public GameObject getDropDownList(){
		if (dropdownList != null) {
			return dropdownList;
		} 
		return null;
	}
	void Update(){
		if (dropdownList != null) {
			// Both hit tests use Camera.main to map the mouse position onto the two rects.
			if (Input.GetMouseButton(0) &&
				!RectTransformUtility.RectangleContainsScreenPoint (GetComponent<RectTransform> (), Input.mousePosition, Camera.main)
				&& !RectTransformUtility.RectangleContainsScreenPoint (dropdownList.GetComponent<RectTransform> (), Input.mousePosition, Camera.main)){
                // After the destroy takes effect, Unity's null comparison treats dropdownList as
                // null, so these checks stop running.
                GameObject.Destroy (dropdownList);
			}
		}
	}
}
