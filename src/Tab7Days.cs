/*
 * Draws one day tab of the seven-day strip. fillData stores the id, sets the label to "NGÀY n"
 * with n = tabId + 1, and picks sprites ngay1 to ngay7 for ids 0 to 6. Other ids keep the current
 * sprite. turnOn and turnOff switch the focus image and recolour the label. turnOnCurrent and
 * turnOffCurrent switch the noteDay marker. A click sends the boxed tabId to onClickCB.
 */
using UnityEngine;
using UnityEngine.UI;

public class Tab7Days : MonoBehaviour
{
    #region Unity methods

    [SerializeField]
    private Image m_ImgOn;

    [SerializeField]
    private Image m_ImgFocus;

    [SerializeField]
    private Text m_txtNgay;

    public GameObject noteDay;

    public int tabId
    {
        get;
        private set;
    }

    public OnPublicDataCallback onClickCB;

    public void onClickUI()
    {
        if (onClickCB != null)
        {
            // The id is boxed as object, and tabOnClick in Quest7DayScene unboxes it back to int.
            onClickCB((object)tabId);
        }
    }

    public void fillData(int tabId)
    {
        this.tabId = tabId;
        m_txtNgay.text = "NGÀY " + (tabId + 1);
        switch (tabId)
        {
            case 0:
                m_ImgOn.sprite = Util.createSprite("Images/Quest/ngay1");
                break;
            case 1:
                m_ImgOn.sprite = Util.createSprite("Images/Quest/ngay2");
                break;
            case 2:
                m_ImgOn.sprite = Util.createSprite("Images/Quest/ngay3");
                break;
            case 3:
                m_ImgOn.sprite = Util.createSprite("Images/Quest/ngay4");
                break;
            case 4:
                m_ImgOn.sprite = Util.createSprite("Images/Quest/ngay5");
                break;
            case 5:
                m_ImgOn.sprite = Util.createSprite("Images/Quest/ngay6");
                break;
            case 6:
                m_ImgOn.sprite = Util.createSprite("Images/Quest/ngay7");
                break;
            default:
                break;
        }
    }

    public void turnOff()
    {
        Util.hideGo(m_ImgFocus.gameObject);
        // This rewrites the label built in fillData and relies on tabId, so fillData must run
        // first.
        m_txtNgay.text = UIText.StringColor("NGÀY " + (tabId + 1), "#FEF1CAFF");
    }

    public void turnOn()
    {
        Util.showGo(m_ImgFocus.gameObject);
        m_txtNgay.text = UIText.StringColor("NGÀY " + (tabId + 1), "yellow");
    }

    public void turnOnCurrent()
    {
        Util.showGo(noteDay.gameObject);
    }

    public void turnOffCurrent()
    {
        Util.hideGo(noteDay.gameObject);
    }

    void Update()
    {

    }

    #endregion
}
