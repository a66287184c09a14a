using UnityEngine;
using weldarel;

/// <summary>
/// A one-shot effect (an opening chest): once it has played for duration seconds it runs
/// mCallBack, once.
/// </summary>
public class GGAnimation : MonoBehaviour
{
    public float duration = 1f;
    public CallFunc mCallBack;

    private float time;

    void Update()
    {
        time += Time.deltaTime;
        if (time >= duration && mCallBack != null && !mCallBack.isDone)
        {
            mCallBack.execute();
        }
    }
}
