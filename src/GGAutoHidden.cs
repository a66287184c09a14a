using UnityEngine;

/// <summary>
/// Deactivates its object once timeHidden seconds of scaled time have passed, then resets the timer
/// for the next activation.
/// </summary>
public class GGAutoHidden : MonoBehaviour
{

    public float timeHidden;
    private float tmpHidden;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        tmpHidden += Time.deltaTime;

        if (tmpHidden >= timeHidden)
        {
            tmpHidden = 0;
            gameObject.SetActive(false);
        }
    }
}
