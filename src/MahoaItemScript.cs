/*
 * Displays one skill as an icon and a level number, using the active sprite only when the level is
 * above 0. Tapping calls onShowSkill, which opens the info popup with the owner flag, hero id and
 * skill that fillData saved.
 */
using UnityEngine;
using UnityEngine.UI;

public class MahoaItemScript : MonoBehaviour
{
    [SerializeField]
    private Image m_ImgIcon;
    [SerializeField]
    private Text m_TxtNum;

    public bool isMe { private get; set; }
    private int idHero;
    private SkillMaHoaModel mahoa;

    public void onShowSkill()
    {
        PopupMahoaInfo.showYourSelf(isMe, idHero, mahoa);
    }

    public void fillData(bool isMe, int idHero, SkillMaHoaModel mahoa)
    {
        this.isMe = isMe;
        this.idHero = idHero;
        this.mahoa = mahoa;

        m_TxtNum.text = "" + mahoa.level;
        bool active = mahoa.level > 0 ? true : false;
        m_ImgIcon.sprite = Util.getSpriteDevilMode(mahoa.id, active);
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
