using System.Collections;
using UnityEngine;

/// <summary>
/// The "upgraded" effect played over an item. Each time it is shown it plays for duration
/// seconds, then hides itself and calls back, so the owner can show it again for the next upgrade.
/// </summary>
public class up_stock : MonoBehaviour
{
    public float duration = 1f;
    private OnPublicDataCallback onDoneCB;

    /// <summary>
    /// Makes the effect under parent at the given scale and plays it; onDone runs at the end of
    /// each play.
    /// </summary>
    public static GameObject ShowEffectUpStock(Transform parent, float scaleX, float scaleY, OnPublicDataCallback onDone)
    {
        GameObject effect = Util.createPrefabWithParent("Prefabs/Effects/Upstock", parent);
        effect.transform.localPosition = Vector2.zero;
        effect.transform.localScale = new Vector3(scaleX, scaleY, 1f);
        effect.GetComponent<up_stock>().onDoneCB = onDone;
        return effect;
    }

    void OnEnable()
    {
        StartCoroutine(play());
    }

    private IEnumerator play()
    {
        yield return new WaitForSeconds(duration);
        Util.hideGo(gameObject);
        if (onDoneCB != null)
        {
            onDoneCB(null);
        }
    }
}
