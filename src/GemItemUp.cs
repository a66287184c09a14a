using UnityEngine;
using UnityEngine.UI;

public class GemItemUp : BaseItemUI
{
    public Text lbLevel;
    /// <summary>
    /// lbLevel shows the gem level next to its icon.
    /// </summary>
    public void initData(GemModel mGem)
    {
        setItemAllTexture(2, mGem.resKey, -1, -1, false);
        lbLevel.text = "" + mGem.level;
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
