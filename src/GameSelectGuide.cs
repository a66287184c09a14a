using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Makes clickable copies of real buttons on the guide layer, so they can be pressed above the
/// tutorial overlay.
/// </summary>
public class GameSelectGuide : BaseGuide
{
    [SerializeField]
    Transform m_Content;

    /// <summary>
    /// Tạo` nút clone
    /// </summary>
    public void setGuideMission(GameObject button, Vector2 padding, string priority = "", CloneListener cloneListener = null, object data = null)
    {
        GameObject obj = GameObject.Instantiate(button);
        obj.transform.SetParent(m_Content);
        obj.transform.localScale = Vector3.one;
        // Places the clone at the original button's world position.
        placeUIClone(obj.GetComponent<RectTransform>(), button.transform.position);
        placeUIArrow(obj.transform, obj.GetComponent<RectTransform>(), padding, priority);
        obj.GetComponent<Button>().onClick.AddListener(() =>
        {
            if (cloneListener != null)
            {
                cloneListener(data);
            }
        });
    }

    /// <summary>
    /// Tương tự hàm phía trên nhưng không tạo Arrow. Thêm Clean để tiện delete nut clone khi thao tac
    /// </summary>
    public GameObject setGuideMission(GameObject button, CloneListener cloneListener = null, object data = null)
    {
        GameObject obj = GameObject.Instantiate(button);
        obj.transform.SetParent(m_Content);
        obj.transform.localScale = Vector3.one;
        placeUIClone(obj.GetComponent<RectTransform>(), button.transform.position);
        Button btn = obj.GetComponent<Button>();
        if (btn != null)
        {
            btn.onClick.AddListener(() =>
            {
                if (cloneListener != null)
                {
                    cloneListener(data);
                }
            });
        }
        return obj;
    }
    public Button btnBg;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
