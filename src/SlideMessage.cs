using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Server news that runs across the top of the screen, one message after another. Messages that
/// come while one is running wait in its queue; the bar removes itself when the queue is empty.
/// </summary>
public class SlideMessage : MonoBehaviour
{
    // Each message slides from START_X to -START_X in DURATION seconds.
    private const float START_X = 700f;
    private const float DURATION = 8f;

    public Text m_TxtMessage;

    private List<string> m_LstMessage = new List<string>();
    private float m_Time;

    public static void showYourSelf(List<string> messages)
    {
        foreach (string message in messages)
        {
            Debug.Log("SlideMessage: " + message);
        }
        SlideMessage slide = Object.FindObjectOfType<SlideMessage>();
        if (slide == null)
        {
            GameObject go = Object.Instantiate(Util.createPrefab("Prefabs/Common/SlideMessage"), Util.CanvasPopupPanel) as GameObject;
            slide = go.GetComponent<SlideMessage>();
            slide.m_LstMessage.AddRange(messages);
            slide.showNext();
        }
        else
        {
            slide.m_LstMessage.AddRange(messages);
        }
    }

    private void showNext()
    {
        if (m_LstMessage.Count == 0)
        {
            Destroy(gameObject);
            return;
        }
        m_TxtMessage.text = m_LstMessage[0];
        m_LstMessage.RemoveAt(0);
        m_Time = 0f;
        m_TxtMessage.transform.localPosition = new Vector3(START_X, 0f, 0f);
    }

    void Update()
    {
        m_Time += Time.deltaTime;
        float x = START_X - 2f * START_X * Mathf.Clamp01(m_Time / DURATION);
        m_TxtMessage.transform.localPosition = new Vector3(x, 0f, 0f);
        if (m_Time >= DURATION)
        {
            showNext();
        }
    }
}
