using UnityEngine;

public class GemSlot : MonoBehaviour
{
    public GemModel mGem;
    public PopupGemUpgrade mPopupUpgrade;

    /// <summary>
    /// Gives the gem back to the upgrade popup and empties the slot; without a gem or popup nothing
    /// happens.
    /// </summary>
    public void subGem()
    {
        if ((mGem != null) && (mPopupUpgrade != null))
        {
            mPopupUpgrade.subGem(mGem);
            mGem = null;
        }
    }

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }
}
