using UnityEngine;

/// <summary>
/// Fits an orthographic camera designed for 640x1136 portrait to the actual screen shape.
/// </summary>
public class CameraManager : MonoBehaviour {
    [SerializeField] private Camera m_Camera;
    [SerializeField] private bool m_Block;

    public const float STD_WIDTH = 640f;
    public const float STD_HEIGHT = 1136f;
    public const float STD_ORTHOSIZE = 5.68f;

    private static CameraManager instance;

    /// <summary>
    /// use to get camera
    /// </summary>
    public static CameraManager Cam
    {
        get
        {
            if (instance == null)
                instance = FindObjectOfType<CameraManager>();
            return instance;
        }
    }

    /// <summary>
    /// dùng để lấy camera chính 
    /// </summary>
    public Camera main { get { return m_Camera; } }

    /// <summary>
    /// convert a point in Screen space to real world space
    /// </summary>
    public Vector3 screenToWorldPoint(Vector3 screenPoint, bool ignoreZ = true)
    {
        Vector3 point = m_Camera.ScreenToWorldPoint(screenPoint);
        if (ignoreZ)
        {
            point.z = 0;
        }
        return point;
    }

    public Vector3 screenToWorldPoint(float x, float y, bool ignoreZ = true)
    {
        Vector3 point = m_Camera.ScreenToWorldPoint(new Vector3(x, y));
        if (ignoreZ)
        {
            point.z = 0;
        }
        return point;
    }

    public Vector3 screenToWorldPoint(float x, float y, float z)
    {
        Vector3 point = m_Camera.ScreenToWorldPoint(new Vector3(x, y, z));
        return point;
    }

    /// <summary>
    /// fits the Standard Orthographic Camera to the screen ratio
    /// </summary>
    void Awake()
    {
        // m_Block turns off fitting, so the camera keeps its scene settings.
        if (m_Block)
            return;

        float camRatio = STD_WIDTH / STD_HEIGHT;
        float screenRatio = (float)Screen.width / (float)Screen.height;
        // The size grows only when the screen is narrower than 640:1136. At 9:16 the ratio is
        // about 0.5634/0.5625, roughly 1.0016, so the size becomes about 5.689. Wider screens keep
        // their current size.
        float radio = camRatio / screenRatio;
        if (radio > 1)
        {
            m_Camera.orthographicSize = STD_ORTHOSIZE * radio;
        }
        Vector3 pos = m_Camera.transform.position;
        // The camera is moved back along z by twice the orthographic size, for example z = -11.36
        // at size 5.68.
        pos.z = -2 * m_Camera.orthographicSize;
        m_Camera.transform.position = pos;
    }

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
