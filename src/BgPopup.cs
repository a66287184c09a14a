using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

/// <summary>
/// Stretches the parent RectTransform to fill its own parent, then resets its local position and
/// scale.
/// </summary>
public class BgPopup : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        RectTransform rectTransform = transform.parent.GetComponent<RectTransform>();
        rectTransform.offsetMax = Vector2.zero;
        rectTransform.offsetMin = Vector2.zero;

        rectTransform.transform.localPosition = Vector3.zero;
        rectTransform.transform.localScale = Vector3.one;
    }

    // Update is called once per frame
    void Update()
    {

    }
}
