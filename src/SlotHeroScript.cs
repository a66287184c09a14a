/*
 * One material slot on the hero upgrade screen. Given a hero id, it shows the hero's card, name
 * and class and decides whether the player's holdings satisfy the slot. It sets isDone and type,
 * which UpgradeHeroScene reads to allow the upgrade and to build its request: type 2 means souls
 * are spent, type 1 means an owned hero is spent. The one-argument initData uses a fixed need of
 * 10 souls and can fall back to an owned hero, while the two-argument form takes the need from the
 * caller and checks only souls.
 */
using UnityEngine;
using UnityEngine.UI;

public class SlotHeroScript : MonoBehaviour 
{
    public Image bgSlot;
    public Image heroClass;
    public Image bgInfor;
    public Text labelInfor;
    public Text labelName;
    public Image iconHero;
    public GameObject add_btn;
    public bool isDone = false;
    public int heroId;
    public GameObject effectGame;
    public GameObject spin_Tuong;

    /// <summary>
    /// Soul requirement used by the two-argument initData; the one-argument form compares against a
    /// literal 10 instead.
    /// </summary>
    int heroSoul = 10;

    /*
     * type = 1 == tuong
     * type = 2 == tan hon
     */
    public int type = 1;

    /// <summary>
    /// Souls take priority over the hero itself. With 12 souls and an idle owned hero, the soul
    /// branch wins and type becomes 2; with 3 souls and that hero, type becomes 1.
    /// </summary>
    public void initData(int heroId)
    {
        this.heroId = heroId;
        iconHero.sprite = Util.getSpriteHeroCard(heroId);
        HeroModel model = GGDataBase.getInstanse().getHero(heroId);
        labelName.text = model.name;
        heroClass.sprite = Util.getClassType(model.classType);
        bool isDone1 = false;
        bool isDone2 = false;
        HeroModel hs = UserModel.getInstance().getHeroSoul(heroId);
        HeroModel hero = UserModel.getInstance().getHero(heroId);
        // An owned hero counts only if its id is positive and isBattle is false.
        if(hero.id > 0 && (!hero.isBattle))
        {
            isDone2 = true;
        }
        
		// The soul record must have a positive id as well as at least 10 souls.
		if (hs.id > 0 && hs.soul >= 10)
		{
            isDone1 = true;
		}

        if (isDone1)
        {
            bgSlot.sprite = Util.createSprite("Images/UpgradeScene/slot_on");
            bgInfor.sprite = Util.createSprite("Images/UpgradeScene/textbox2");
            labelInfor.text = "Tàn hồn: " + hs.soul + "/" + 10;
            type = 2;
            isDone = true;
        }
        else if (isDone2)
        {
            bgSlot.sprite = Util.createSprite("Images/UpgradeScene/slot_on");
            labelInfor.text = "Tướng: 1/1";
            type = 1;
            isDone = true;
        }
        else
        {
                // When neither condition is met, the slot stays type 2 with isDone false and shows
                // the current soul count over 10, so the upgrade check rejects it.
                type = 2;
                isDone = false;
                bgSlot.sprite = Util.createSprite("Images/UpgradeScene/slot_off");
                bgInfor.sprite = Util.createSprite("Images/UpgradeScene/textbox2");
                labelInfor.text = "Tàn hồn: " + hs.soul + "/" + 10;
        }
    }

    /// <summary>
    /// This form never considers an owned hero and always sets type to 2. For example, a request of
    /// 30 with 25 souls leaves isDone false and hides spin_Tuong, while 30 souls shows it.
    /// </summary>
    public void initData(int heroId, int heroSoulRequest)
    {
        this.heroId = heroId;
        heroSoul = heroSoulRequest;
        iconHero.sprite = Util.getSpriteHeroCard(heroId);
        HeroModel model = GGDataBase.getInstanse().getHero(heroId);
        labelName.text = model.name;
        Util.showGo(heroClass.gameObject);
        Util.showGo(bgInfor.gameObject);
        heroClass.sprite = Util.getClassType(model.classType);
        bool isDone1 = false;
        bool isDone2 = false;
        HeroModel hs = UserModel.getInstance().getHeroSoul(heroId);
        HeroModel hero = UserModel.getInstance().getHero(heroId);
        

        if (hs.id > 0 && hs.soul >= heroSoul)
        {
            isDone1 = true;
        }

        if (isDone1)
        {
            Util.showGo(spin_Tuong);
            bgSlot.sprite = Util.createSprite("Images/UpgradeScene/slot_on");
            bgInfor.sprite = Util.createSprite("Images/UpgradeScene/textbox2");
            labelInfor.text = "Tàn hồn: " + hs.soul + "/" + heroSoul;
            type = 2;
            isDone = true;
        }
        else
        {
                Util.hideGo(spin_Tuong);
                type = 2;
                isDone = false;
                bgSlot.sprite = Util.createSprite("Images/UpgradeScene/slot_off");
                bgInfor.sprite = Util.createSprite("Images/UpgradeScene/textbox2");
                labelInfor.text = "Tàn hồn: " + hs.soul + "/" + heroSoul;
        }
    }

    /// <summary>
    /// heroId is assigned right after the popup is created, which is before the popup's Start runs,
    /// so its status request and icon use this slot's hero.
    /// </summary>
    public void soulFree()
    {
        GameObject popup = Util.createPrefabWithParent("Prefabs/UpgradeHeroScene/PopupSoulFree", Util.CanvasPopupPanel);
        Util.showGo(popup);
        PopupSoulFree script = popup.GetComponent<PopupSoulFree>();
        script.GetComponent<PopupSoulFree>().heroId = heroId;
    }

    // Use this for initialization
    void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
