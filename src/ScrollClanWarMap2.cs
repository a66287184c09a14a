/*
 * Vertical drag scroller for a clan-war map. SetListPlayerInfo rebuilds the content as one map
 * prefab per three players, stacked upward by CELL_HEIGHT and cycling five ally or enemy variants.
 * The drag handlers convert pointer positions to canvas units and move the content vertically
 * within its bounds plus a 200-unit overshoot. On release, the content tweens back inside the
 * bounds or snaps to the nearest part. All bounds depend on the canvas and scroll sizes read in
 * Start.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class ScrollClanWarMap2 : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler {
	public RectTransform mRectContent;
	public RectTransform mRectViewPort;

	private Vector2 mSizeCanvas;
	private Vector2 mSizeScroll = Vector2.one;
	private float mLengthContent;
	/// <summary>
	/// Height of one map part. Each part adds this much to mLengthContent.
	/// </summary>
	private float CELL_HEIGHT = 365;
	private float mYContentTop = 10;
	private float mYContentBottom = 10;
	private float mYContentLast;

	private Vector2 mPointBeginDrag;
	private Vector2 mPosContentBeginDrag;

	private List<GameObject> m_LstGoMapPart = new List<GameObject>();

	void Start() {
		GameObject goCanvas = GameObject.Find("Canvas");
		RectTransform rtCanvas = goCanvas.GetComponent<RectTransform>();
		mSizeCanvas = new Vector2(rtCanvas.rect.width, rtCanvas.rect.height);
		mSizeScroll = gameObject.GetComponent<RectTransform>().sizeDelta;

		// The content starts half the scroll height below center. A scroll height of 800 gives
		// -400.
		mYContentLast = -mSizeScroll.y / 2;
		Vector2 initPos = new Vector2(0, mYContentLast);
		mRectContent.anchoredPosition = initPos;
	}

	public void SetListPlayerInfo(List<ClanWarPlayerInfo> lstPlayerInfo, UnityEngine.Events.UnityAction<string> unitClickCallback, bool isEnemy = false) {
		m_LstGoMapPart.Clear();
		// Destroy takes effect at the end of the frame, while the tracking list is cleared at
		// once.
		foreach (Transform child in mRectContent.transform) {
			Destroy(child.gameObject);
		}
		mLengthContent = 0;

		int cntPart = lstPlayerInfo.Count;
		mYContentBottom = -mSizeScroll.y / 2;
		float extraY1 = -1f;

		// Three players fill each part. Seven players give ceil(7/3) = 3 parts, and the last part
		// holds one player.
		int numMapCell = (int) Mathf.Ceil((cntPart * 1f / 3));

		Vector2 nextPosition = Vector2.zero;
		for (int i = 0; i < numMapCell; i++) {
			// Variants cycle 1 to 5, so the sixth part (i = 5) reuses variant 1.
			int mapId = (i % 5)  + 1;
			string prefabName = string.Empty;
			if (isEnemy) {
				prefabName = "Prefabs/ClanChien/MapEnemy" + mapId;
			}
			else {
				prefabName = "Prefabs/ClanChien/MapAlly" + mapId;
			}

			GameObject prefab = Resources.Load<GameObject>(prefabName);
			GameObject goPart = Instantiate(prefab, mRectContent.transform, false);
			// Part i is centered at (i + 0.5) * 365, which puts the first two parts at 182.5 and
			// 547.5.
			nextPosition.y += CELL_HEIGHT / 2;
			goPart.GetComponent<RectTransform>().anchoredPosition = nextPosition;

			MapClanWarPart mapPart = goPart.GetComponent<MapClanWarPart>();
			List<ClanWarPlayerInfo> lsPlayer = new List<ClanWarPlayerInfo>();
			int posStart = i * 3;
			int range = 3;
			int posEnd = posStart + range;
			// The last part takes only the players left over. With 7 players, posStart 6 gives a
			// range of 1.
			if (posEnd >= lstPlayerInfo.Count) {
				range = lstPlayerInfo.Count - posStart;
			}
			lsPlayer = lstPlayerInfo.GetRange(posStart, range);
			mapPart.SetListPlayer(lsPlayer, unitClickCallback);

			nextPosition.y += CELL_HEIGHT / 2;
			mLengthContent += CELL_HEIGHT;

			m_LstGoMapPart.Add(goPart);
		}

		// The top limit is the bottom limit minus the content length plus the scroll height. For
		// height 800 and 3 parts (1095), that is -400 - 1095 + 800 = -695.
		mYContentTop = mYContentBottom - mLengthContent + mSizeScroll.y;

		// Content shorter than the view is centered, and both OnDrag and OnEndDrag then return
		// without moving it.
		if (mLengthContent < mSizeScroll.y) {
			mRectContent.anchoredPosition = new Vector2(0, -mLengthContent/2);
		}
	}

	private void ScrollUpdate(float offsetY) {
	}

	/// <summary>
	/// Maps a screen point through the main camera's viewport (0 to 1) to canvas units centered on
	/// the origin. On a canvas 1280 wide, viewport x 0.75 becomes 960 - 640 = 320.
	/// </summary>
	private Vector2 ConvertMousePointerToCanvasPosition(Vector2 mousePointer) {
		Vector3 mousePos3D = Camera.main.ScreenToViewportPoint(mousePointer);
		float canvasPosInputX = mousePos3D.x * mSizeCanvas.x;
		float canvasPosInputY = mousePos3D.y * mSizeCanvas.y;
		Vector2 canvasPos = new Vector2(canvasPosInputX - mSizeCanvas.x/2, canvasPosInputY - mSizeCanvas.y/2);
		return canvasPos;
	}

	public void OnBeginDrag (PointerEventData pointerData) {
		Vector2 mousePointer = pointerData.position;
		Vector2 posBeginDrag = ConvertMousePointerToCanvasPosition(mousePointer);
		mPointBeginDrag = posBeginDrag;
		mPosContentBeginDrag = mRectContent.anchoredPosition;
	}

	public void OnDrag (PointerEventData pointerData) {
		if (mLengthContent < mSizeScroll.y) {
			return;
		}
		Vector2 mousePointer = pointerData.position;
		Vector2 posNow = ConvertMousePointerToCanvasPosition(mousePointer);
		Vector2 offset = posNow - mPointBeginDrag;
		float yPos = mPosContentBeginDrag.y + offset.y;
		float extraDelta = 200;
		// The content may overshoot each limit by 200 while dragging and is pulled back on
		// release.
		if (yPos > mYContentBottom + extraDelta) {
			yPos = mYContentBottom + extraDelta;
		}
		if (yPos < (mYContentTop - extraDelta)) {
			yPos = mYContentTop - extraDelta;
		}
		mRectContent.anchoredPosition = new Vector2(mPosContentBeginDrag.x, yPos);
	}

	public void OnEndDrag (PointerEventData pointerData) {
		if (mLengthContent < mSizeScroll.y) {
			return;
		}

		bool isOver = false;
		bool isDown = false;
		float currYpos = mRectContent.anchoredPosition.y;
		// y above mYContentBottom or below mYContentTop counts as out of range and tweens back to
		// that limit.
		if (currYpos > mYContentBottom) {
			isOver = true;
		}
		if (currYpos < mYContentTop) {
			isDown = true;
		}
		if (isOver) {
			iTweenHelper.MoveGameObject(mRectContent.gameObject, new Vector2(0, mYContentBottom), 0.2f, iTween.EaseType.linear);
		}
		else if (isDown) {
			iTweenHelper.MoveGameObject(mRectContent.gameObject, new Vector2(0, mYContentTop), 0.2f, iTween.EaseType.linear);
		}
		// When the content is in range, it snaps so the part whose shifted y lies nearest half the
		// scroll height lands exactly there. For a scroll height of 800, that target is 400.
		if (!isDown && !isOver) {
			float stepHeight = mSizeScroll.y / 2;
			float minDelta = 9999;
			int indexMedium = -1;
			float extraPos = 0;
			float viewDelta = Mathf.Abs(currYpos - mYContentBottom);
			for (int i = 0; i < m_LstGoMapPart.Count; i++) {
				Vector2 anchoredPos = m_LstGoMapPart[i].GetComponent<RectTransform>().anchoredPosition;
				float newYPos = anchoredPos.y - viewDelta;
				float gap = Mathf.Abs(newYPos - stepHeight);
				if (gap < minDelta) {
					minDelta = gap;
					indexMedium = i;
					extraPos = stepHeight - newYPos;
				}
			}
			Vector2 toPos = new Vector2(0, currYpos + extraPos);
			iTweenHelper.MoveGameObject(mRectContent.gameObject, toPos, 0.2f, iTween.EaseType.easeOutQuad);
		}
	}

	void Update () {
		
	}
}
