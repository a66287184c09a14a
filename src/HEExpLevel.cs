/*
 * Hero panel with two bars: experience toward the next level, and the hon count toward the next
 * star. fillData and fillDataStar store the hero id and the values that the click handlers later
 * use. The exp button opens an upgrade popup. The star button either confirms a star upgrade
 * request or, from 5 stars up, moves to UpgradeHeroScene.
 */
using UnityEngine;
using UnityEngine.UI;

public class HEExpLevel : MonoBehaviour
{

    [SerializeField]
    Text m_TxtExp;

    [SerializeField]
    Text m_TxtStar;

    [SerializeField]
    Image m_ImgExp;

    [SerializeField]
    Image mImgStar;

    [SerializeField]
    Image m_iconHero;

    [SerializeField]
    Image m_border;

    [SerializeField]
    Text m_Level;

    [SerializeField]
    Text textMax;

    public int idHero;
    

    public int numbStar=0;

    /// <summary>
    /// maxExp comes from UserModel.getExpHero for the current level and is a float, so Exp / maxExp
    /// gives a fractional fill; e.g. Exp 150 with a maxExp of 600 shows 150/600 and fills a quarter
    /// of the bar.
    /// </summary>
    public void fillData(long Exp /*Hien tai*/, int level /*Level Hien tai*/,int heroId /*ID Card Tướng*/)
    {
        idHero = heroId;
        float maxExp = UserModel.getExpHero(level);

        m_TxtExp.text =Exp + "/" + maxExp;
        m_ImgExp.fillAmount = Exp / maxExp;
        m_Level.text = "Lv. " + level;
        m_iconHero.sprite = Util.getSpriteHeroHead(heroId);
        HeroModel hero = UserModel.getInstance().getHero(heroId);
        m_border.sprite = Util.getHeroBorder(hero.classType);
    }
    #region UPSTAR GOD DEVIL

    int currHon;
    int maxHon;
    public Text m_txt_btn;

    /// <summary>
    /// honTuong is copied into a float before dividing, so the fill avoids integer division: 3 of
    /// 10 fills 0.3 rather than 0. numbStar, read from the stored hero, picks the button label and
    /// what clickUpgradeSao does.
    /// </summary>
    public void fillDataStar(int MaxStarHon,int honTuong,int heroId)
    {
        idHero = heroId;
        maxHon = MaxStarHon;
        currHon = honTuong;

        m_TxtStar.text = honTuong + "/" + MaxStarHon; // Text so hon 
        float amoutFillHon = honTuong;
        mImgStar.fillAmount = amoutFillHon / MaxStarHon; // Image % tang dan 

        numbStar = UserModel.getInstance().getHero(idHero).star;

        if (numbStar >= 5)
        {
         
            m_txt_btn.text = "Ma hóa";
           
            
        }
        else
        {
            
            m_txt_btn.text = "Tăng sao";
            this.textMax.gameObject.SetActive(false);

        }
    }

    #endregion
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    #region CLICK UP LEVEL

    /// <summary>
    /// IdHero is set on the popup before fillData runs on it.
    /// </summary>
    public void clickUpgardeExp()
    {
        GameObject go = Util.createPrefabWithParent("Prefabs/Scene/Equip/PopupExpUpgrade", Util.CanvasPopupPanel);
        PopupExpUpgrade popup = go.GetComponent<PopupExpUpgrade>();
        popup.IdHero = idHero;

        HeroModel hero = UserModel.getInstance().getHero(idHero);

        popup.fillData(hero);
    }
    #endregion
    #region UPSTAR GOD DEVIL

    /// <summary>
    /// Records the hero id in PopupHeroEquip.IdHeroBegin and UserModel.currentHeroId, and the
    /// current scene name in back_Scene. It then loads UpgradeHeroScene unless that is already the
    /// active scene.
    /// </summary>
    public void maHoaClick()
    {
            PopupHeroEquip.IdHeroBegin = idHero;
            UpgradeHeroScene.back_Scene = Application.loadedLevelName;
            UserModel.getInstance().currentHeroId = idHero;

            if (Game.Instance.netControl.isSameScene("UpgradeHeroScene") == false)
            {
                Game.Instance.netControl.loadScene("UpgradeHeroScene", true);
            }
    }
    /// <summary>
    /// Uses the values saved by fillDataStar. From 5 stars it goes to the upgrade scene. Below
    /// that, currHon must reach maxHon, and then a confirmation naming numbStar + 1 is shown before
    /// upgradeHeroNew is called.
    /// </summary>
    public void clickUpgradeSao()
    {
        if (numbStar >= 5)
        {
            maHoaClick();
        }
        else
        {


            if (currHon < maxHon)
            {
                Toast.show("Không đủ mảnh tướng để tăng sao.", 1.5f);
            }
            else
            {
                PopupConfirm.showYourSelf("Bạn có chắc chắn nâng cấp tướng lên " + (numbStar + 1) + " sao không?", "Đồng ý", "Hủy", delegate(object data)
                {
                    GGHttpRequest.getInstance().upgradeHeroNew(idHero);
                }, null, null, null);
            }
        }
    }
    #endregion



}
