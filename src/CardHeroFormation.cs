/*
 * A hero card in a UI formation: SetHeroInfo fills its sprites, stat texts and optional health and
 * mana bars from a HeroModel, and the Unity pointer and drag handlers move it. Pointer positions
 * are converted to centre-origin canvas coordinates using the canvas size cached in Start, so
 * Start must run before input arrives. A press and release close together counts as a tap and
 * reports the hero through mHeroClickCallback. When m_AllowDrag is set, a drag makes the card
 * follow the pointer and then hands the final position to mHeroDropCallback.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using UnityEngine.EventSystems;

public class CardHeroFormation : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IBeginDragHandler, IDragHandler, IEndDragHandler {

	[HideInInspector]
	public bool m_AllowDrag;
	public Image m_ImageHero;
	public Image m_ImageSlotNumber;
	public Image m_ImageClass;
	public int m_SlotIdx;
	[HideInInspector]
	public int m_HeroId = -1;
	[HideInInspector]
	public HeroModel m_HeroModel;
	[SerializeField]
	Text m_TextCong;
	[SerializeField]
	Text m_TextThu;
	[SerializeField]
	Text m_TextMau;
	[SerializeField]
	Text m_TextNo;
	[SerializeField]
	Slider m_SliderHealth;
	[SerializeField]
	Slider m_SliderMana;

	public Text m_TextNote;
	public GameObject m_GoInfo;
	public RectTransform mRectTransform;
	[HideInInspector]
	public bool m_AllowShowInfoOnCard;

	/// <summary>
	/// Set in Start from the GameObject named "Canvas"; until then it is zero and every converted
	/// pointer position comes out as (0, 0).
	/// </summary>
	Vector2 mSizeCanvas;
	Vector2 mPointDown = Vector2.zero;
	public Action<HeroModel> mHeroClickCallback;
	public Action<Vector2, GameObject> mHeroDropCallback;
	Vector2 mPointBeginDrag;
	Vector2 mPosContentBeginDrag;
	int m_IndexCurrentMap;

	void Start ()
	{
		GameObject goCanvas = GameObject.Find ("Canvas");
		RectTransform rectTransform = goCanvas.GetComponent<RectTransform>(); 
		mSizeCanvas = new Vector2 (rectTransform.rect.width, rectTransform.rect.height);
	}

	public void SetHeroInfo (HeroModel heroModel, int slotIdx) {
		m_HeroModel = heroModel;
		m_HeroId = heroModel.id;

		if (heroModel.idSkin > 0) {
			m_ImageHero.sprite = Util.getSpriteHeroSkin (heroModel.idSkin);
		} else {
			m_ImageHero.sprite = Util.getSpriteHeroCard (heroModel.id);
		}
		m_ImageClass.sprite = Util.getClassType (heroModel.classType);
		m_TextCong.text = heroModel.getStrAtkPoint (1);
		m_TextThu.text = heroModel.getStrDefPoint (1);
		m_TextMau.text = heroModel.getStrHpPoint (1);
		m_TextNo.text = heroModel.getStrAngerPoint (1);
		m_GoInfo.SetActive (false);
		SetSlotIndex (slotIdx);
	}

	/// <summary>
	/// Adds the bars to the two-argument version: both values are divided by 100, so percentHp 75
	/// gives 0.75 and anger 40 gives 0.4; the 1f makes the anger division a float division instead
	/// of an integer one.
	/// </summary>
	public void SetHeroInfo (HeroModel heroModel, int slotIdx, bool isShowHp = false) {
		m_HeroModel = heroModel;
		m_HeroId = heroModel.id;

		if (heroModel.idSkin > 0) {
			m_ImageHero.sprite = Util.getSpriteHeroSkin (heroModel.idSkin);
		} else {
			m_ImageHero.sprite = Util.getSpriteHeroCard (heroModel.id);
		}
		m_ImageClass.sprite = Util.getClassType (heroModel.classType);
		m_TextCong.text = heroModel.getStrAtkPoint (1);
		m_TextThu.text = heroModel.getStrDefPoint (1);
		m_TextMau.text = heroModel.getStrHpPoint (1);
		m_TextNo.text = heroModel.getStrAngerPoint (1);
		m_GoInfo.SetActive (false);
		SetSlotIndex (slotIdx);

		if (isShowHp) {
			Util.showGo (m_SliderHealth.gameObject);
			Util.showGo (m_SliderMana.gameObject);
			m_SliderHealth.value = heroModel.percentHp / 100f;
			m_SliderMana.value = heroModel.anger * 1f / 100f;
		} else {
			Util.hideGo (m_SliderHealth.gameObject);
			Util.hideGo (m_SliderMana.gameObject);
		}
	}

	public void SetNote (string note) {
		if (m_TextNote != null) {
			m_TextNote.text = note;
		}
	}

	public void SetCardPosition (Vector2 point) {
		mRectTransform.anchoredPosition = point;
	}

	/// <summary>
	/// Hands the move to iTweenHelper with 0.5 and easeOutBack, unlike SetCardPosition, which sets
	/// anchoredPosition at once.
	/// </summary>
	public void MoveToPosition (Vector2 point) {
		iTweenHelper.MoveGameObject (gameObject, point, 0.5f, iTween.EaseType.easeOutBack);
	}

	public void SetSlotIndex (int slotIdx) {
		m_SlotIdx = slotIdx;
	}

	public void SetCombatOrder (int order) {
		// Clamps order + 1 into 1..6 to pick the sprite: order 0 loads ".../1", order 9 loads
		// ".../6", order -4 loads ".../1".
		int index = order + 1;
		if (index < 1) {
			index = 1;
		}
		if (index > 6) {
			index = 6;
		}
		m_ImageSlotNumber.sprite = Util.createSprite ("Images/SortCardScene/" + (index));
	}

	public void OnPointerDown (PointerEventData pointerData) {
		// Moving the card to the end of its parent's children draws it above its sibling cards.
		this.gameObject.transform.SetAsLastSibling ();
		Vector2 mousePointerPosition = pointerData.position;
		mPointDown = ConvertMousePointerToCanvasPosition (mousePointerPosition);
	}

	public void OnPointerUp (PointerEventData pointerData) {
		Vector2 mousePointerPosition = pointerData.position;
		Vector2 mPointUp = ConvertMousePointerToCanvasPosition(mousePointerPosition);
		float dist = Vector2.Distance(mPointDown, mPointUp);
		// Less than 20 canvas units between press and release counts as a tap; a longer movement
		// skips both the info toggle and the click callback.
		if (dist < 20f) {
			if (m_AllowShowInfoOnCard) {
				m_GoInfo.SetActive (!m_GoInfo.activeSelf);
			}
			if (mHeroClickCallback != null) {
				mHeroClickCallback (m_HeroModel);
			}
		}
	}

	public void ShowHeroInfo (bool show) {
		if (m_GoInfo != null) {
			m_GoInfo.SetActive (show);
		}
	}

	Vector2 ConvertMousePointerToCanvasPosition (Vector2 mousePointer) {
		Vector3 ptOutRoot = Camera.main.ScreenToViewportPoint (mousePointer);

		// Viewport coordinates run from 0 to 1, so scaling by the canvas size and subtracting half
		// of it puts the origin at the centre: on a 1280x720 canvas, viewport (0.75, 0.5) becomes
		// (960, 360) and then (320, 0).
		float x = ptOutRoot.x * mSizeCanvas.x;
		float y = ptOutRoot.y * mSizeCanvas.y;

		Vector2 nextPos = new Vector2 (x - mSizeCanvas.x / 2f, y - mSizeCanvas.y / 2f);
		return nextPos; 
	}

	public void OnBeginDrag (PointerEventData pointerData) {
		if (!m_AllowDrag) {
			return;
		}
		Vector2 mousePointerPosition = pointerData.position;
		Vector2 pointerInWorldPosition = ConvertMousePointerToCanvasPosition (mousePointerPosition);
		mPointBeginDrag = pointerInWorldPosition;
		mPosContentBeginDrag = mRectTransform.anchoredPosition;
	}

	public void OnDrag (PointerEventData pointerData) {
		if (!m_AllowDrag) {
			return;
		}
		Vector2 mousePointerPosition = pointerData.position;
		Vector2 pointerInWorldPosition = ConvertMousePointerToCanvasPosition (mousePointerPosition);
		Vector2 pointerDeltaVector = pointerInWorldPosition - mPointBeginDrag;
		// The card moves by the pointer's total movement since the drag began: a card starting at
		// (100, 50) with the pointer moved by (30, -10) goes to (130, 40).
		Vector2 newContentPosition = mPosContentBeginDrag + pointerDeltaVector;
		mRectTransform.anchoredPosition = newContentPosition;
	}

	public void OnEndDrag (PointerEventData pointerData) {
		if (!m_AllowDrag) {
			return;
		}

		// The card stays where it was dropped; any snapping or swapping is up to the callback,
		// which receives the final anchored position and this GameObject.
		if(mHeroDropCallback != null) {
			mHeroDropCallback (mRectTransform.anchoredPosition, this.gameObject);
		}
	}

	void Update () {

	}
}
