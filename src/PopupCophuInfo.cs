/*
 * Popup for one cophu: showYourSelf creates it under the popup canvas, fills it and stores up to
 * two callbacks (index 0 for upgrade, 1 for change). Each button first plays the hide tween.
 * Change then calls its callback with the cophu id and destroys the popup. Upgrade opens the
 * upgrade popup and only calls back and destroys this one once that popup reports back. fillData
 * shows the first two stats from the model's own point_type list, or from the database copy found
 * by resKey when that list is null. Each stat type is lowered by 1 before the icon lookup.
 */
using UnityEngine;
using UnityEngine.UI;

public class PopupCophuInfo : MonoBehaviour
{
    [SerializeField]
    private ItemUIScript m_ItemUI;
    [SerializeField]
    private Text m_TxtName;
    [SerializeField]
    private Text m_TxtLvl;
    [SerializeField]
    private Text m_TxtDesc;
    [SerializeField]
    private GameObject[] m_GoParams;

    private OnPublicDataCallback onChangeCB;
    private OnPublicDataCallback onUpgradeCB;

    /// <summary>
    /// Set by fillData and passed to both callbacks, so fillData must run before any button is
    /// used.
    /// </summary>
    private int id
    {
        get; set;
    }

    public void onBtnClick(string type)
    {
        if (type.Equals("upgrade"))
        {
            gameObject.GetComponent<TweenPopup>().onHide(new OnPublicDataCallback(
                (data) => {
                    // This popup stays hidden but alive until the upgrade popup calls back, so it
                    // can forward the id then.
                    PopupUpgradeCophu.showYourSelf1(id, new OnPublicDataCallback(
                        (data1) => {
                            if (onUpgradeCB != null)
                            {
                                onUpgradeCB(id);
                            }
                            Destroy(gameObject);
                }));
                }), null);
        }
        else if (type.Equals("change"))
        {
            gameObject.GetComponent<TweenPopup>().onHide(new OnPublicDataCallback(
                (data) => {
                    if (onChangeCB != null)
                    {
                        onChangeCB(id);
                    }
                    Destroy(gameObject);
                }), null);
        }
    }

    public void fillData(CoPhuModel cpm)
    {
        this.id = cpm.id;
        m_ItemUI.setIdItem(cpm.id);
        m_ItemUI.setItemAllTexture(12, cpm.resKey, cpm.level, -1, false);
        m_ItemUI.fillTextNum(cpm.level);
        m_ItemUI.fillTextNum(-1L);
        m_TxtName.text = cpm.name;
        m_TxtLvl.text = "Cấp độ: " + Util.strLvlCophu(cpm.level);
        m_TxtDesc.text = cpm.desc;
        // Looked up even when the model has its own stats. Only the null branch uses it, and the
        // log lines read its point_type count.
        CoPhuModel _temp = GGDataBase.getInstanse().getCophu(cpm.resKey);
        Debug.Log("COUNT1: "+(cpm.point_type != null ? cpm.point_type.Count : 0));
        Debug.Log("COUNT2: "+_temp.point_type.Count);
        if (cpm.point_type != null)
        {
            m_GoParams[0].GetComponentInChildren<Image>().sprite = Util.getSpriteIconByType(cpm.point_type[0] - 1);
            m_GoParams[0].GetComponentInChildren<Text>().text = cpm.point[0] + "%";

            m_GoParams[1].GetComponentInChildren<Image>().sprite = Util.getSpriteIconByType(cpm.point_type[1] - 1);
            m_GoParams[1].GetComponentInChildren<Text>().text = cpm.point[1] + "%";
        }
        else
        {
            m_GoParams[0].GetComponentInChildren<Image>().sprite = Util.getSpriteIconByType(_temp.point_type[0] - 1);
            m_GoParams[0].GetComponentInChildren<Text>().text = _temp.point[0] + "%";

            m_GoParams[1].GetComponentInChildren<Image>().sprite = Util.getSpriteIconByType(_temp.point_type[1] - 1);
            m_GoParams[1].GetComponentInChildren<Text>().text = _temp.point[1] + "%";
        }
    }

    public static void showYourSelf(CoPhuModel model, params OnPublicDataCallback[] onClickCallback)
    {
        GameObject g = Util.createPrefabWithParent("Prefabs/InventoryScene/PopupCophuInfo", Util.CanvasPopupPanel);
        PopupCophuInfo popupCophuInfo = g.GetComponent<PopupCophuInfo>();
        popupCophuInfo.fillData(model);
        // Missing callbacks stay null, and the matching button then only hides and destroys the
        // popup.
        if (onClickCallback != null)
        {
            if (onClickCallback.Length > 0)
            {
                popupCophuInfo.onUpgradeCB = onClickCallback[0];
            }
            if (onClickCallback.Length > 1)
            {
                popupCophuInfo.onChangeCB = onClickCallback[1];
            }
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
