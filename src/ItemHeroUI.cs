/*
 * Shows a hero avatar with its soul count; InitData routes avatar clicks to onclickCB with the
 * HeroModel, reading it at click time so it may be set after InitData.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class ItemHeroUI : MonoBehaviour
{
    public HeroUIScript avatar;
    public Text numbLb;
    public bool isStopClick = false;
    public void InitData(HeroModel model)
    {
        avatar.setItemAllTexture(6, model.id, -1, -1, false);
        avatar.onClickCallback(new OnPublicDataCallback((data) =>
        {
            if (this.onclickCB != null)
            {
                this.onclickCB(model);
            }
        }));
        numbLb.text = model.soul + "";
    }
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public OnPublicDataCallback onclickCB;


}
