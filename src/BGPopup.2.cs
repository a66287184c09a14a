using UnityEngine;

public class BGPopup : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        // Records this background's parent as the popup transform to reset.
        Util.ResetPopupTrans = this.transform.parent;
    }

    // Update is called once per frame
    void Update()
    {

    }
}
