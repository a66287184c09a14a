/*
 * Popup for one element material. It shows the element item, its ore with a have/max count, and
 * one button whose label and action depend on the status. With status 1 ("Ghép") the button sends
 * a fusion request for m_slotPos and the element id. With any other status ("Nhận") it stores the
 * ore id and counts in UserModel and asks the server for maps that give the ore, the values
 * PopupMapByStone later shows. An ORE_FUSION event destroys the popup.
 */
using UnityEngine;
using UnityEngine.UI;


public class PopupUpgradeNguyenToScript : GameStateListener
{

    public Text name_NT;
    public ItemUIScript itemNT;
    public ItemUIScript itemNL;
    public ItemUIScript item_Quang;


    /// <summary>
    /// fillData does not set this; whoever opens the popup must set it before a fusion click, since
    /// upgradeOreFusion sends it.
    /// </summary>
    public int m_slotPos = 0;
    public int m_statusMa = 0;
    private int m_materialId = 0;
    private int quangId;
    public Text txt_desc;
    public Text txt_Nhan;

    private int m_numberQuang;
    public GameObject btn_Nhan;

    private int m_numberQuangMax = 50;
    public PopupUpgradeNguyenToScript()
    {
    }
    // Use this for initialization
    void Start()
    {

    }

    /// <summary>
    /// idNguyenTo is the element item, idQuang the ore item, and numberQuang/maxQuang its
    /// owned/required counts. status 1 means fusion is possible.
    /// </summary>
    public void fillData(int idNguyenTo, int idQuang, int numberQuang, int maxQuang, string desc, int status)
    {
        this.m_numberQuang = numberQuang;
        this.m_numberQuangMax = maxQuang;
        this.itemNT.setItemAllTexture(1, idNguyenTo, -1, -1);
        this.itemNT.fillTextNum(-1);
        m_materialId = idNguyenTo;
        this.quangId = idQuang;
        this.m_statusMa = status;
        this.item_Quang.setItemAllTexture(1, idQuang, -1, -1);
        this.item_Quang.fillTextString(m_numberQuang + "/" + m_numberQuangMax);
        // The button is shown in both cases; only its label changes.
        if (this.m_statusMa == 0)
        {
            txt_Nhan.text = "Nhận";
            btn_Nhan.gameObject.SetActive(true);
        }
        else
        {
            txt_Nhan.text = "Ghép";
            btn_Nhan.gameObject.SetActive(true);
        }

        // The element's name is read from the item-use table by idNguyenTo.
        ItemUseModel itemUseModel = (ItemUseModel)GGDataBase.DB.dataItemUse[idNguyenTo].ShallowCopy();
        this.name_NT.text = itemUseModel.name;
        this.txt_desc.text = string.Empty + desc;
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void clickGhepNguyenTo()
    {

        // Only status 1 fuses. Any other status looks up maps for the ore after storing the id and
        // counts that PopupMapByStone reads for its header.
        if (this.m_statusMa == 1)
        {
            GGHttpRequest.getInstance().upgradeOreFusion(this.m_slotPos, this.m_materialId);
        }
        else
        {
            UserModel.getInstance().m_idItem = this.quangId;
            UserModel.getInstance().m_StoneHave = m_numberQuang;
            UserModel.getInstance().m_StoneMax = m_numberQuangMax;
            GGHttpRequest.getInstance().findMaterialByMap(this.quangId);
        }
    }

    public void clickQuang()
    {
        // The ore icon only acts at status 0, and it sends the map lookup without storing the
        // counts in UserModel first.
        if (this.m_statusMa == 0)
        {
            GGHttpRequest.getInstance().findMaterialByMap(this.quangId);
        }
        else
        {

        }

    }

    public void CancelClick()
    {
        Destroy(this.gameObject);
    }

    public void close()
    {
        Destroy(this.gameObject);
    }

    public override void ProcessKEvent(int eventId, byte[] data)
    {
        Debug.Log("---------- EVENT ID: " + eventId);
        base.ProcessKEvent(eventId, data);



        // A fusion reply closes the popup.
        if (eventId == XConstant.ORE_FUSION)
        {
            Destroy(gameObject);
        }
    }
}
