using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A short message over the screen that goes away by itself after its duration. Each message is
/// also written to the log.
/// </summary>
public class Toast : MonoBehaviour
{
    public Text m_TxtMessage;

    public static void show(string message, float duration = 1.5f)
    {
        Debug.Log("Toast: " + message);
        GameObject go = Object.Instantiate(Util.createPrefab("Prefabs/Common/Toast"), Util.CanvasPopupPanel) as GameObject;
        go.GetComponent<Toast>().m_TxtMessage.text = message;
        Destroy(go, duration);
    }
}
