/*
 * Renders a hero card: class background, hero or skin art, star icons, a starOver count with
 * layered Spine MaHoa effects, and a countdown for an equipped skin. fillData sets all of this and
 * primes countDown and skinUpdate. Update then ticks the countdown each frame and writes it back
 * to the skin's expired value. When the countdown runs out, Update asks the server once to equip
 * skin 0 for the hero. Clicking the card opens the hero info popup with the level given to
 * fillData.
 */
using UnityEngine.UI;
using UnityEngine;
using Spine.Unity;

public class HECardScript : UnityEngine.MonoBehaviour
{
    [UnityEngine.SerializeField]
    Image m_ImgCard;
    [UnityEngine.SerializeField]
    Image m_ImgHero;
    [UnityEngine.SerializeField]
    Text m_TxtEvil;
    [UnityEngine.SerializeField]
    UnityEngine.GameObject m_GoShape;
    [UnityEngine.SerializeField]
    UnityEngine.GameObject m_GoEvil;
    [UnityEngine.SerializeField]
    OnOffScript[] m_Stars;

    [SerializeField]
    private SkeletonGraphic m_SkeletonMaHoaBot;
    [SerializeField]
    private SkeletonGraphic m_SkeletonMaHoaTop;

    SkinModel skinNow;
    TimeStruct countDown;
    [SerializeField]
    Text timeSkin;


    /// <summary>
    /// Stays -1 until fillData supplies the level that onCardClick forwards to the info popup.
    /// </summary>
    int mUserLevel = -1;

    public void onCardClick()
    {
        if (hero == null) return;
        HeroInfoPopupScript.showYourSelf(hero, mUserLevel);
    }

    #region INTERFACE
    HeroModel hero;

    /// <summary>
    /// Guards the one-time EquipSkin(0, ...) request in Update. It is cleared after sending, and
    /// fillData sets it false for heroes without a skin so no request is made.
    /// </summary>
    bool skinUpdate = true;

    public void fillData(HeroModel hero, int userLevel)
    {
        this.hero = hero;
        mUserLevel = userLevel;
        m_ImgCard.sprite = Util.getSpriteBgrClassType(hero.classType);

        if (hero.idSkin > 0)
        {
            m_ImgHero.sprite = Util.getSpriteHeroSkin(hero.idSkin);

            Util.showGo(timeSkin.gameObject);
            skinNow = UserModel.getInstance().getSkinHero(hero.idSkin);
            countDown = skinNow.expired;
            // Above 86400 the label uses the dd/hh format, otherwise hh/mm/ss; e.g. 90000 shows
            // dd/hh and 3600 shows hh/mm/ss. A time of exactly 0 hides the label after it has been
            // written.
            if (countDown.Time > 86400)
            {
                timeSkin.text = string.Empty + Timer.calculatingTimeDisplay(countDown.Time, "dd/hh");
            }
            else
            {
                timeSkin.text = string.Empty + Timer.calculatingTimeDisplay(countDown.Time, "hh/mm/ss");
            }
            if (countDown.Time == 0)
            {
                Util.hideGo(timeSkin.gameObject);
            }
            skinUpdate = true;
        }
        else
        {
            m_ImgHero.sprite = Util.getSpriteHeroCard(hero.resKey);
            Util.hideGo(timeSkin.gameObject);
            skinUpdate = false;
        }

        // Every star is turned off first and then the first hero.star ones are turned on; with 5
        // icons and star 3, indices 0 to 2 are lit.
        for(int i=0; i<m_Stars.Length; i++)
        {
            OnOffScript ss = m_Stars[i];
            ss.turnOff();
            if(i < hero.star)
            {
                ss.turnOn();
            }
        }

        // EVIL
        Util.hideGo(m_GoEvil);
        m_TxtEvil.text = hero.starOver + string.Empty ;
        // LoadSpineMaHoa runs for every value, so a starOver of 0 also hides the two skeletons
        // left over from a previous fill.
        LoadSpineMaHoa(hero.starOver);
        if (hero.starOver > 0)
        {
            Util.showGo(m_GoEvil);
        }
    }

    /// <summary>
    /// Maps evilLevel to one of eight folders in steps of three: 1 to 3 use MaHoa0, 4 to 6 use
    /// MaHoa1, and so on up to 19 to 21 for MaHoa6, while anything above 21 uses MaHoa7. For 7 the
    /// paths are Spine/MaHoa/MaHoa2/Mahoa2_btm and Spine/MaHoa/MaHoa2/Mahoa2_top. Only 0 leaves
    /// url2 empty, which hides both skeletons and returns; negative values fall into the MaHoa0
    /// range.
    /// </summary>
    public void LoadSpineMaHoa(int evilLevel)
    {
        string url = "Spine/MaHoa/MaHoa";
        string url2 = string.Empty;
        string url3 = string.Empty;

        if (evilLevel == 0)
        {
            // KO LOAD ANH
        }
        else if (evilLevel <= 3)
        {
            url2 = url + 0 + "/" + "Mahoa0_btm";
            url3 = url + 0 + "/" + "Mahoa0_top";
        }
        else if (evilLevel <= 6)
        {
            url2 = url + 1 + "/" + "Mahoa1_btm";
            url3 = url + 1 + "/" + "Mahoa1_top";
        }
        else if (evilLevel <= 9)
        {
            url2 = url + 2 + "/" + "Mahoa2_btm";
            url3 = url + 2 + "/" + "Mahoa2_top";
        }
        else if (evilLevel <= 12)
        {
            url2 = url + 3 + "/" + "Mahoa3_btm";
            url3 = url + 3 + "/" + "Mahoa3_top";
        }
        else if (evilLevel <= 15)
        {
            url2 = url + 4 + "/" + "Mahoa4_btm";
            url3 = url + 4 + "/" + "Mahoa4_top";
        }
        else if (evilLevel <= 18)
        {
            url2 = url + 5 + "/" + "Mahoa5_btm";
            url3 = url + 5 + "/" + "Mahoa5_top";
        }
        else if (evilLevel <= 21)
        {
            url2 = url + 6 + "/" + "Mahoa6_btm";
            url3 = url + 6 + "/" + "Mahoa6_top";
        }
        else if (evilLevel > 21)
        {
            url2 = url + 7 + "/" + "Mahoa7_btm";
            url3 = url + 7 + "/" + "Mahoa7_top";
        }
        if (Util.IsStringEmpty(url2))
        {
            m_SkeletonMaHoaBot.gameObject.SetActive(false);
            m_SkeletonMaHoaTop.gameObject.SetActive(false);
            return;
        }
        else
        {
            m_SkeletonMaHoaBot.gameObject.SetActive(true);
            m_SkeletonMaHoaTop.gameObject.SetActive(true);
            Util.LoadSpineSkeletonCanvas(m_SkeletonMaHoaBot, url2);
            Util.LoadSpineSkeletonCanvas(m_SkeletonMaHoaTop, url3);
            // The null checks skip starting the looping Loop animation on track 1 for a skeleton
            // that has no animation state after loading.
            if (m_SkeletonMaHoaBot.AnimationState != null)
            {
                m_SkeletonMaHoaBot.AnimationState.SetAnimation(1, "Loop", true);
            }
            if (m_SkeletonMaHoaTop.AnimationState != null)
            {
                m_SkeletonMaHoaTop.AnimationState.SetAnimation(1, "Loop", true);
            }
        }
    }
    #endregion

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // s is the time Timer reports as passed since countDown.TimeNow, and nothing changes until
        // it is positive. While time remains, countDown is reduced by s, the label is redrawn with
        // the same format rule as fillData, and the remainder is stored in skinNow.expired. At
        // zero or below, the skin is unequipped on the server a single time.
        long s = Timer.calculatingTimePass(countDown.TimeNow);
        if (s > 0)
        {
            if (countDown.Time > 0)
            {
                countDown -= s;
                if (countDown.Time > 86400)
                {
                    timeSkin.text = string.Empty + Timer.calculatingTimeDisplay(countDown.Time, "dd/hh");
                }
                else
                {
                    timeSkin.text = string.Empty + Timer.calculatingTimeDisplay(countDown.Time, "hh/mm/ss");
                }
                skinNow.expired = (long)countDown.Time;
            }
            else
            {
                if (skinUpdate && hero != null)
                {
                    GGHttpRequest.getInstance().EquipSkin(0, hero.id);
                    skinUpdate = false;
                }
            }
        } //thoi gian trang phuc
    }
}
