/*
 * Lets a touch or mouse user zoom a scrollable map by changing the main camera's orthographic size
 * between a minimum and a maximum, keeping the canvas size and the minimap frame scaled to match.
 * Start fixes the minimum from the screen height and sizes the canvas. Update reads pinch and
 * scroll wheel input each frame and passes each new size to updateCamare, which rescales the
 * canvas and frame. Scrolling of mScroll is switched off while two fingers pinch and back on when
 * a touch begins or both end.
 */
using UnityEngine;
using  UnityEngine.UI;
public class PinchZoom : MonoBehaviour {
    public float orthoZoomSpeed = 2.0f;

    float canvasW;
    float canvasH;

    public RectTransform mCanvas;

    public RectTransform rectRada;
    public RectTransform rectContent;
    public ScrollRect mScroll;
    float percentMiniMap = 29.5f;
    float blinkZoom = 120;
	// Use this for initialization
	void Start () {
        Camera.main.transform.position = new Vector3(0, 0, -10);
        Debug.Log(Screen.width +" "+ Screen.height);
        canvasW = Screen.width;
        canvasH = Screen.height;
        mScroll.GraphicUpdateComplete();
        minOrthoSize = Screen.height / 2;
       
        // Scales screen units so the canvas height becomes 1136; a 640-pixel-high screen gives
        // 1.775, so minOrthoSize becomes 320 * 1.775 = 568. Screen.height / 2 is integer division,
        // so odd heights lose half a pixel before scaling.
        scaleCanvas = 1136f / Screen.height;		

        minOrthoSize *= scaleCanvas; 		 
        canvasH *= scaleCanvas;
        canvasW *= scaleCanvas;
             
        
        mCanvas.sizeDelta = new Vector2(canvasW, canvasH);

       	
        Camera.main.orthographicSize = minOrthoSize;	 
	}

    float minOrthoSize = 568;
    float maxOrthoSize = 1000;
    float scaleCanvas = 1;
	// Update is called once per frame
	void Update () {
        if(Input.touchCount == 2)
        {
          
                Touch touchZero = Input.GetTouch(0);
                Touch touchOne = Input.GetTouch(1);
           
            if (Input.GetTouch(0).phase == TouchPhase.Moved)
            {
                if (Input.GetTouch(1).phase == TouchPhase.Moved)
                {
                    // Turning off both scroll directions while both fingers move keeps the pinch
                    // from also dragging the content.
                    mScroll.horizontal = false;
                    mScroll.vertical = false;
                }

            }
            // Find the position in the previous frame of each touch.
            Vector2 touchZeroPrevPos = touchZero.position - touchZero.deltaPosition;
            Vector2 touchOnePrevPos = touchOne.position - touchOne.deltaPosition;

			

            // Find the magnitude of the vector (the distance) between the touches in each frame.
            float prevTouchDeltaMag = (touchZeroPrevPos - touchOnePrevPos).magnitude;
            float touchDeltaMag = (touchZero.position - touchOne.position).magnitude;

            // Find the difference in the distances between each frame.
            float deltaMagnitudeDiff = prevTouchDeltaMag - touchDeltaMag;

            if(Camera.main.orthographic)
            {
                // If the camera is orthographic...	 
				
                Camera.main.orthographicSize += deltaMagnitudeDiff * orthoZoomSpeed; 		 
				
                // Keep the orthographic size between its limits.
                if(Camera.main.orthographicSize > maxOrthoSize)
                {
                    Camera.main.orthographicSize = maxOrthoSize;
                }

                if(Camera.main.orthographicSize < minOrthoSize)
                {
                    Camera.main.orthographicSize = minOrthoSize;
                }
                updateCamare();
                    
            }

        }
        else if (Input.touchCount == 1)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                mScroll.horizontal = true;
                mScroll.vertical = true;
            }
        }
        if (Input.touchCount > 1 && Input.GetTouch(0).phase == TouchPhase.Ended)
        {
            if (Input.GetTouch(1).phase == TouchPhase.Ended)
            {
                mScroll.horizontal = true;
                mScroll.vertical = true;
            }

        }
         
        // Each wheel step changes the size by blinkZoom (120) in one jump; forward checks only the
        // maximum and backward only the minimum.
        if (Input.GetAxis("Mouse ScrollWheel") > 0) // forward
        {
            Camera.main.orthographicSize += blinkZoom;
            if (Camera.main.orthographicSize>maxOrthoSize)
            {
                Camera.main.orthographicSize = maxOrthoSize;
            }
            updateCamare();
        }
        if (Input.GetAxis("Mouse ScrollWheel") < 0) // backward
        {
            Camera.main.orthographicSize -= blinkZoom;
            if (Camera.main.orthographicSize < minOrthoSize)
            {
                Camera.main.orthographicSize = minOrthoSize;
            }
            updateCamare();
        }
        // Moves the minimap frame opposite to the content offset, divided by 29.5; content at
        // (-590, -295) puts the frame at (20, 10).
        rectRada.anchoredPosition = new Vector2(-rectContent.anchoredPosition.x / percentMiniMap, -rectContent.anchoredPosition.y /percentMiniMap);
      
    }

    public void updateCamare()
    {
        // Ratio of current to minimum size, 1 at minimum zoom; size 1136 against a 568 minimum
        // doubles the canvas in both dimensions and the minimap frame scale.
        float pst = Camera.main.orthographicSize / minOrthoSize;
        mCanvas.sizeDelta = new Vector2(canvasW * pst, canvasH * pst);
        rectRada.localScale = new Vector3(pst, pst);
        // Rebuilds the layout with the new canvas size before the normalized scroll positions are
        // clamped to 0 to 1, so the clamp works on the resized content.
        Canvas.ForceUpdateCanvases();
        mScroll.horizontalNormalizedPosition = Mathf.Clamp(mScroll.horizontalNormalizedPosition, 0, 1);
        mScroll.verticalNormalizedPosition = Mathf.Clamp(mScroll.verticalNormalizedPosition, 0, 1);
    }
}
