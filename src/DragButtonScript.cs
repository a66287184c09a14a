/*
 * Turns a horizontal swipe into a step on a static page index. A drag to the right decreases it,
 * and any other drag increases it, kept within 0 to maxDrag. The fields are static, so every
 * instance shares one index.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class DragButtonScript : MonoBehaviour,IBeginDragHandler,IDragHandler,IEndDragHandler{
	float xPointBegin;
	float yPointBegin;

	public static int maxDrag = 0;
	public static int indexDragNow = 0;
	// Use this for initialization
	void Start () {
	
	}

	
	// Update is called once per frame
	void Update () {
	
	}

	public  void OnBeginDrag(PointerEventData _EventData)
	{
		xPointBegin = _EventData.position.x;
		yPointBegin = _EventData.position.y;
	}
	public  void OnDrag(PointerEventData eventData){
	}

	public  void OnEndDrag(PointerEventData _EventData)
	{
		float xPointEnd = _EventData.position.x;
		// Only x is compared. An end point equal to the start counts as a leftward swipe and
		// increases the index.
		if (xPointEnd > xPointBegin) {
			if (indexDragNow > 0) {
				indexDragNow --;
			}
		} else {
			if (indexDragNow < maxDrag) {
				indexDragNow ++;
			}
		}
		
	}
}
