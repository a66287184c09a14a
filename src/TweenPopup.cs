using System.Collections;
using UnityEngine;

/// <summary>
/// Opens and closes a popup with a short scale tween. onShow grows it in, onHide shrinks it out;
/// each then calls back with the data given. onHide with no callback destroys the popup.
/// </summary>
public class TweenPopup : MonoBehaviour
{
    public float duration = 0.2f;

    public void onShow(OnPublicDataCallback onDone = null, object data = null)
    {
        Util.showGo(gameObject);
        StopAllCoroutines();
        StartCoroutine(scaleTo(0.5f, 1f, onDone, data));
    }

    public void onHide(OnPublicDataCallback onDone = null, object data = null)
    {
        StopAllCoroutines();
        StartCoroutine(scaleTo(1f, 0.5f, onDone != null ? onDone : delegate (object nothing) { Destroy(gameObject); }, data));
    }

    private IEnumerator scaleTo(float from, float to, OnPublicDataCallback onDone, object data)
    {
        float time = 0f;
        while (time < duration)
        {
            transform.localScale = Vector3.one * Mathf.Lerp(from, to, time / duration);
            time += Time.deltaTime;
            yield return null;
        }
        transform.localScale = Vector3.one;
        if (onDone != null)
        {
            onDone(data);
        }
    }
}
