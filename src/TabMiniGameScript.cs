/*
 * Drives one tab button of the mini-game screen. fillData sets the tab id and loads its on and off
 * sprites. turnOn and turnOff show one image and hide the other, and a click passes the tab id to
 * the callback a parent registered. The notice badge follows UserModel flags for tabs 1 and 6 and
 * is re-checked every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class TabMiniGameScript : MonoBehaviour
{
    /// <summary>
    /// Stays 0 until fillData runs, and a click before that reports tab 0.
    /// </summary>
    public int tabId{get; private set;}
    [SerializeField] Image m_ImgOn;
    [SerializeField] Image m_ImgOff;

    private OnPublicDataCallback onClickCB;
    public GameObject noteNhanRuou;

    public void onClickUI()
    {
        if(this.onClickCB != null)
        {
            this.onClickCB.Invoke(this.tabId);
        }
    }

    public void onClickCallback(OnPublicDataCallback func)
    {
        this.onClickCB = func;
    }

    /// <summary>
    /// Loads both sprites up front, so turning the tab on or off only swaps which image is visible.
    /// </summary>
    public void fillData(int tabId)
    {
        this.tabId = tabId;
        this.m_ImgOn.sprite = this.getSpriteTab(tabId, true);
        this.m_ImgOff.sprite = this.getSpriteTab(tabId, false);
    }

    public void turnOff()
    {
        Util.hideGo(this.m_ImgOn.gameObject);
        Util.showGo(this.m_ImgOff.gameObject);
    }

    public void turnOn()
    {
        Util.hideGo(this.m_ImgOff.gameObject);
        Util.showGo(this.m_ImgOn.gameObject);
    }

    /// <summary>
    /// Also sets the badge as a side effect: for tabs 1 and 6 it follows UserModel flags, and for
    /// any other tab it is hidden.
    /// </summary>
    Sprite getSpriteTab(int tabId, bool isOn)
    {
        Util.hideGo(this.noteNhanRuou);
        if (tabId == 1) {
            if (UserModel.getInstance().m_IsnoteHoatdong) {
                Util.showGo(this.noteNhanRuou);
            } else {
                Util.hideGo(this.noteNhanRuou);
            }
        }

        if (tabId == 6) {
            if (UserModel.getInstance().m_IsnoteTheTuan) {
                Util.showGo(this.noteNhanRuou);
            } else {
                Util.hideGo(this.noteNhanRuou);
            }
        }
        // For tab 3 turned on, the path is Images/Scene/MiniGame/minigame_3_on.
        string texturePath = "minigame_"+ tabId +(isOn?"_on" : "_off");
        return Util.createSprite ("Images/Scene/MiniGame/"+texturePath);
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Re-reading the flags each frame lets the badge follow changes made elsewhere; for other
        // tabs the badge keeps the hidden state getSpriteTab left.
        if (tabId == 1) {
            if (UserModel.getInstance().m_IsnoteHoatdong) {
                Util.showGo(this.noteNhanRuou);
            } else {
                Util.hideGo(this.noteNhanRuou);
            }
        }

        if (tabId == 6) {
            if (UserModel.getInstance().m_IsnoteTheTuan) {
                Util.showGo(this.noteNhanRuou);
            } else {
                Util.hideGo(this.noteNhanRuou);
            }
        }
    }
}
