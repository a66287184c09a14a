using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// While the pointer is held down, the Button's onClick fires again every m_IntervalFireEvent
/// seconds.
/// </summary>
public class ButtonHoldEvent : MonoBehaviour, IPointerDownHandler, IPointerUpHandler{

    private bool mTouchDown;

    public float m_IntervalFireEvent = 0.15f;
    private float mCountTime;
    void Start () {
	       
	}
	
	// Update is called once per frame
	void Update () {
	    if(mTouchDown)
        {
            mCountTime += Time.deltaTime;

            // The first repeat comes one full interval after the press, so a 0.15 s interval fires
            // at 0.15 s, 0.30 s and so on, in addition to the normal click.
            if(mCountTime >= m_IntervalFireEvent)
            {
                mCountTime = 0;

                Button button = GetComponent<Button>();
                if(button != null)
                {
                    button.onClick.Invoke();
                }

            }
        }
	}

    // The method that fires when we touch down on the button.
    public void OnPointerDown(PointerEventData eventData)
    {
        mTouchDown = true;
        mCountTime = 0;
    }

    // The method that fires when we touch up over the button.
    public void OnPointerUp(PointerEventData eventData)
    {
        mTouchDown = false;
        mCountTime = 0;
    }
}
