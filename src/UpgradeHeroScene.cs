/*
 * Screen for advancing the current hero. Below five stars it evolves the hero using material
 * slots; at five stars or more it runs ma hóa with a player-chosen extra hero. Start loads the
 * hero and soul lists from the server when they are missing, chaining through ProcessKEvent, and
 * then requests the current hero's ma hóa requirements. That REQUEST_SOUL_MAHOA reply fills
 * heroFriend, numberSoul, typeclass and numberHeroChoose, which refeshSoul pushes into the slots.
 * Upgrade and ma hóa replies update the user model, redraw and request the requirements again; a
 * ma hóa reply also plays two Spine animations one after the other.
 */
using UnityEngine;

using UnityEngine.UI;
using System.Collections.Generic;
using System.Linq;
using melrano;
using Spine.Unity;
using Spine;

public class UpgradeHeroScene : GameStateListener
{
    /// <summary>
    /// refeshSoul fills the first heroFriend.Count slots from the server list and then sets index 2
    /// to the chosen hero; onHeroUpgrade requires every slot to be done.
    /// </summary>
    public SlotHeroScript[] slotHeros;
    public Image hero;
    public Image[] listStar;
    public Text labelAtk;
    public Text labelDef;
    public Text labelHp;
	public Text labelAnger;
    public GameObject layerStar, layerMaHoa;
    public Text labelButton;
    public Text labelMaHoa;
    /// <summary>
    /// Parallel lists built from the REQUEST_SOUL_MAHOA reply: heroFriend[i] is a hero id and
    /// numberSoul[i] the souls that slot needs.
    /// </summary>
    List<int> heroFriend = new List<int>();
    List<int> numberSoul = new List<int>();

    /// <summary>
    /// Class code from the reply; values 1 to 5 select the class icon, and it also goes to
    /// PopupListHeroScript when building the picker's ignore list.
    /// </summary>
    int typeclass = 0;
    /// <summary>
    /// Soul requirement for the chosen-hero slot, taken from the reply's last entry.
    /// </summary>
    int numberHeroChoose = 0;
    public Image classTypeChoose;
    bool isChooseHero = false;
    /// <summary>
    /// -1 means no extra hero is chosen; mahoaHero sends this value.
    /// </summary>
    int heroIdChoose = -1;
    public GameObject obj_HeroNotChoose, obj_HeroChoose;

    /// <summary>
    /// Static, so other code can set which scene backScene returns to.
    /// </summary>
    public static string back_Scene = "HomeScene";
    public SkeletonGraphic ani, ani2;
    public HeroModel heroNow;

    // Use this for initialization
    void Start () 
	{
        // Completion handlers chain the two ma hóa animations; both objects start hidden until a
        // MAHOA reply.
        ani.AnimationState.Complete += AnimationEndListener;
        ani2.AnimationState.Complete += AnimationEndListener2;
        Util.hideGo(ani.gameObject);
        Util.hideGo(ani2.gameObject);
        // Loads run one at a time: the HERO_LIST reply asks for souls if they are still missing,
        // and the LIST_SOUL reply draws the screen. When both are already loaded, it draws at once
        // and requests the requirements.
        if (!UserModel.getInstance().getAllHero)
        {
                GGHttpRequest.getInstance().getHeroList();
        }
        else if (!UserModel.getInstance().getAllSoul)
        {
                GGHttpRequest.getInstance().getSoulList();
        }
        else
        {
            initData();
            HeroModel hero = UserModel.getInstance().getCurrentHero();
             GGHttpRequest.Http.requestSoulMahoa(hero.resKey);
        }
    }

    public void chooseHeroList()
    {
        // The ignore list comes from PopupListHeroScript, given the user, typeclass and the
        // current hero's id.
        List<int> lstIgnoreId = PopupListHeroScript.getListIgnoreHero(UserModel.User, typeclass, UserModel.getInstance().getCurrentHero().id);
        PopupListHeroScript.showYourSelfSoul(lstIgnoreId, (object data) =>
        {
            HeroModel hero = (HeroModel)data;
            Debug.Log("NUMBER: " + numberHeroChoose); 
            heroIdChoose = hero.id;
            // Slot 2 checks the picked hero's souls against numberHeroChoose from the last
            // requirements reply.
            slotHeros[2].initData(hero.id, numberHeroChoose);
            Util.showGo(slotHeros[2].gameObject);
            isChooseHero = true;
            if (isChooseHero)
            {
                Util.hideGo(obj_HeroNotChoose);
                Util.showGo(obj_HeroChoose);
            }
            else
            {
                Util.showGo(obj_HeroNotChoose);
                Util.hideGo(obj_HeroChoose);
            }
        });
    }
    public void changeHero()
    {
        // Offers every owned hero sorted by name; only heroes with five stars or more can become
        // current.
        List<HeroModel> tmp = UserModel.getInstance().dataHero.Values.OrderBy(o => o.name).ToList();
        PopupListHeroScript.showYourSelf(tmp, (object data) =>
        {
            HeroModel hero = (HeroModel)data;
            if (hero.star >= 5)
            {
                UserModel.getInstance().currentHeroId = (hero.resKey);
                GGHttpRequest.Http.requestSoulMahoa(hero.resKey);
                // Clearing isChooseHero makes the next refeshSoul, triggered by the requirements
                // reply, reset heroIdChoose to -1 and show the not-chosen panel.
                isChooseHero = false;
                heroNow = hero;
            }
            else
            {
                Toast.show("Tướng chưa đủ 5 sao để ma hóa", 1.5f);
            }
        });
    }
    public void refeshSoul()
    {
        HeroModel hero = UserModel.getInstance().getCurrentHero();
        // Relies on numberSoul having at least as many entries as heroFriend; the reply handler
        // always fills both together.
        for (int i = 0; i < heroFriend.Count; i++)
        {
            slotHeros[i].initData(heroFriend[i], numberSoul[i]);
        }
        // A typeclass outside 1 to 5 leaves the previous icon in place.
        if (typeclass == 1)
        {
            classTypeChoose.sprite = Util.createSprite("Images/UpgradeScene/he_thuong");
        }
        else if (typeclass == 2)
        {
            classTypeChoose.sprite = Util.createSprite("Images/UpgradeScene/he_ki");
        }
        else if (typeclass == 3)
        {
            classTypeChoose.sprite = Util.createSprite("Images/UpgradeScene/he_thuan");
        }
        else if (typeclass == 4)
        {
            classTypeChoose.sprite = Util.createSprite("Images/UpgradeScene/he_cung");
        }
        else if (typeclass == 5)
        {
            classTypeChoose.sprite = Util.createSprite("Images/UpgradeScene/he_muu");
        }
        // Slot 2 is rebuilt with the current choice and requirement, even when heroIdChoose is -1.
        slotHeros[2].initData(heroIdChoose, numberHeroChoose);
        
        if (isChooseHero) 
        {
            Util.hideGo(obj_HeroNotChoose);
            Util.showGo(obj_HeroChoose);
        }
        else
        {
            Util.showGo(obj_HeroNotChoose);
            Util.hideGo(obj_HeroChoose);
            // With no chosen hero, the id goes back to -1 so no old selection is carried over.
            heroIdChoose = -1;
        }
    }

    public void initData()
    {
        HeroModel hero = UserModel.getInstance().getCurrentHero();
        heroNow = hero;
        this.hero.sprite = Util.getSpriteHeroCard(hero.resKey);
        HeroModel cloneHero = hero.ShallowCopy();
        int level = UserModel.User.baseInfo.level;
        // Below five stars, all five stars are first set off and then the first hero.star are set
        // on; for example, 3 stars gives on, on, on, off, off. listStar needs five entries. Stat
        // labels use the player's account level.
        if (cloneHero.star < 5)
        {
            layerStar.SetActive(true);
            for (int i = 0; i < 5; i++)
            {
                listStar[i].sprite = Util.createSprite("Images/Common/Icon/star_off");
            }
            for (int i = 0; i < hero.star; i++)
            {
                listStar[i].sprite = Util.createSprite("Images/Common/Icon/star_on");
            }
            if (cloneHero.star < 5)
            {
                cloneHero.star++;
            }
            labelAtk.text = hero.getStrAtkPoint(level);
            labelDef.text = hero.getStrDefPoint(level);
            labelHp.text = hero.getStrHpPoint(level);
            labelAnger.text = hero.getStrAngerPoint(level);
            layerMaHoa.SetActive(false);
            labelButton.text = "Tiến hóa";
        }
        else
        {
            // At five stars or more, the star row is swapped for the ma hóa panel, which shows
            // starOver.
            layerStar.SetActive(false);
            layerMaHoa.SetActive(true);
            labelMaHoa.text = "" + cloneHero.starOver;
            labelButton.text = "Ma hóa";
        }
    }

    // Update is called once per frame
    void Update () 
	{
	
	}

    public void backScene()
    {
        LoadScene(back_Scene, false);
    }

    public void help()
    {
        string title = "";
        string msg = "";
        // The help text follows the same five-star split as initData.
        if (UserModel.getInstance().getCurrentHero().star < 5)
        {
            title = "TIẾN HÓA";
            msg = "-Sưu tập đủ bộ 5 tướng, bạn có thể tiến hóa 1 tướng bằng cách dùng 4 tướng còn lại làm nguyên liệu.\n\n-Nếu là tàn hồn thì cần 10. Còn nếu là tướng thì chỉ cần 1.\n\n-Tướng sau khi tiến hóa được tăng mạnh tất cả các chỉ số.\n\n-Hệ thống ưu tiên sử dụng tàn hồn, nếu tàn hồn không đủ thì sẽ dùng tướng.";
        }
        else
        {
            title = "MA HÓA";
            msg = "-Ma hóa lần đầu sẽ được 5 điểm cộng. Từ lần thứ hai trở đi sẽ chỉ được 1 điểm.\n\n-Điểm này dùng để nâng cấp kĩ năng ma hóa cho tướng.\n\n-Nguyên liệu ma hóa gồm:\n\t+ Hồn tướng chính.\n\t+ Hồn tướng chỉ định.\n\t+ Hồn tướng cùng Hệ." ;
        }
        PopUpHelp(title, msg);
    }

    public void PopUpHelp(string title, string msg)
    {
        GameObject help = Util.createPrefabWithParent("Prefabs/UpgradeHeroScene/PopupHelpUpgrade", Util.CanvasPopupPanel);
        Util.showGo(help);
        PopupHelpUpgrade script = help.GetComponent<PopupHelpUpgrade>();
        // title and content are set right after creation, before the popup's Start copies them
        // into its labels.
        script.GetComponent<PopupHelpUpgrade>().title = title;
        script.GetComponent<PopupHelpUpgrade>().content = msg;
    }

    public void onHeroUpgrade()
    {
 
        bool isDone = true;
        // Any slot that is not done blocks the upgrade.
        for (int i = 0; i < slotHeros.Length; i++)
        {
            if (!slotHeros[i].isDone)
            {
                isDone = false;
                break;
            }
        }
        if (isDone)
        {
            List<int> arrHero = new List<int>();
            string s = "Cảnh báo bạn đang sử dụng:";
            bool check = false;
            for (int i = 0; i < slotHeros.Length; i++)
            {
                // The request is flattened into id/type pairs; for example, slots (12,2), (7,1),
                // (30,2) send [12,2,7,1,30,2].
                arrHero.Add(slotHeros[i].heroId);
                arrHero.Add(slotHeros[i].type);
                Debug.Log(slotHeros[i].heroId + " " + slotHeros[i].type);
                // Only slots that spend an owned hero above one star add a warning line; if none
                // do, the request goes out without confirmation.
                if (slotHeros[i].type == 1)
                {
                    HeroModel h = UserModel.getInstance().getHero(slotHeros[i].heroId);
                    if (h.star > 1)
                    {
                        s += "\n" + h.name + " " + h.star + " sao [-]";
                        check = true;
                    }
                }
            }
            s += "\n Làm nguyên liệu.";
            if (!check)
            {
                GGHttpRequest.Http.upgradeHero(UserModel.User.currentHeroId, arrHero.ToArray());
            }
            else
            {
                PopupConfirm.showYourSelf(s, "Đồng ý", "Hủy", (object choose) => {
                    GGHttpRequest.Http.upgradeHero(UserModel.User.currentHeroId, arrHero.ToArray());
                });
            }
        }
        else
        {
            Toast.show("Bạn chưa đủ thành phần nâng cấp", 1.5f);
        }
        
    }


    public void mahoaHero()
    {
        PopupConfirm.showYourSelf("Bạn có đồng ý ma hóa tướng.", "Đồng ý", "Hủy", (object choose) => {
            // Sends the current hero id with heroIdChoose once the player accepts.
            GGHttpRequest.Http.mahoaHero(UserModel.User.currentHeroId, heroIdChoose);
        });

    }

    /// <summary>
    /// Matched against the track's string form. When ani's Idle finishes, ani is hidden and ani2
    /// plays its animation once; AnimationEndListener2 then hides ani2 and shows labelMaHoa, which
    /// the MAHOA reply had hidden.
    /// </summary>
    public void AnimationEndListener(TrackEntry track)
    {
        if (track.ToString().StartsWith("Idle"))
        {
            Debug.Log("" + track.ToString());
            Util.hideGo(ani.gameObject);
            Util.showGo(ani2.gameObject);
            ani2.AnimationState.SetAnimation(0, "animation", false);
        }
    }
    public void AnimationEndListener2(TrackEntry track)
    {
        if (track.ToString().StartsWith("animation"))
        {
            Util.hideGo(ani2.gameObject);
            Util.showGo(labelMaHoa.gameObject);
        }
    }

    public override void ProcessKEvent(int eventId, byte[] data)
    {
        base.ProcessKEvent(eventId, data);
        if (eventId == XConstant.UPGRADE_HERO)
        {
            CommonVector response = GGHttpRequest.parse<CommonVector>(data);
            int response0i = (int)response.aLong[0];
            // aLong[1] is the new star count, aLong[2] starOver and aLong[3] starPoint.
            int response1s = (int)response.aLong[1];
            // Mirrors the spent materials locally: a type 1 slot removes the owned hero, and any
            // other slot subtracts 10 souls.
            for (int i = 0; i < slotHeros.Length; i++)
            {
                if (slotHeros[i].type == 1)
                {
                    UserModel.getInstance().removeHero(slotHeros[i].heroId);
                }
                else
                {
                    UserModel.getInstance().getHeroSoul(slotHeros[i].heroId).soul -= 10;
                }
            }

            // needUpdate is set before the new star values are written into the current hero.
            UserModel.getInstance().getCurrentHero().needUpdate = true;
            UserModel.getInstance().getCurrentHero().star = response1s;
            UserModel.getInstance().getCurrentHero().starOver = (int)response.aLong[2];
            UserModel.getInstance().getCurrentHero().starPoint = (int)response.aLong[3];
            initData();
            HeroModel hero = UserModel.getInstance().getCurrentHero();
            GGHttpRequest.Http.requestSoulMahoa(hero.resKey);
            // At most five stars with starOver 0 is reported as a plain evolution; anything else
            // shows the current ma hóa points and level.
            if (UserModel.getInstance().getCurrentHero().star <= 5 && UserModel.getInstance().getCurrentHero().starOver == 0)
            {
                Toast.show("Nâng cấp tướng thành công", 1.5f);
            }
            else
            {
                Toast.show("Ma hóa thành công điểm ma hóa hiện tại " + UserModel.getInstance().getCurrentHero().starPoint + " cấp hiện tại " + UserModel.getInstance().getCurrentHero().starOver, 1.5f);
            }
            AudioClip Sound = Resources.Load<AudioClip>("Sounds/effect/kim");
            GGSoundManager.Sound.playSFX(Sound, false);
        }
        else if (eventId == XConstant.HERO_LIST)
        {
            // Requirements are requested here whether or not the soul list still has to load.
            if (!UserModel.getInstance().getAllSoul)
            {
                GGHttpRequest.getInstance().getSoulList();
            }
            else
            {
                initData();
            }
            HeroModel hero = UserModel.getInstance().getCurrentHero();
            GGHttpRequest.Http.requestSoulMahoa(hero.resKey);
        }
        else if (eventId == XConstant.LIST_SOUL)
        {
            initData();
            HeroModel hero = UserModel.getInstance().getCurrentHero();
            GGHttpRequest.Http.requestSoulMahoa(hero.resKey);
        }
        else if (eventId == XConstant.REQUEST_SOUL_MAHOA)
        {
            CommonVector response = GGHttpRequest.parse<CommonVector>(data);
            heroFriend.Clear();
            numberSoul.Clear();
            // Layout is id/soul pairs followed by typeclass and numberHeroChoose. For example,
            // [5,20,8,20,3,15] gives heroFriend [5,8], numberSoul [20,20], typeclass 3 and
            // numberHeroChoose 15. The reply needs at least two entries.
            for (int i = 0; i < response.aLong.Count - 2; i += 2)
            {
                Debug.Log("AAA: " + (int)response.aLong[i]);
                heroFriend.Add((int)response.aLong[i]);
                numberSoul.Add((int)response.aLong[i + 1]);
            }
            typeclass = (int)response.aLong[response.aLong.Count - 2];
            numberHeroChoose = (int)response.aLong[response.aLong.Count - 1];
            // initData runs before refeshSoul, so the star or ma hóa panel matches the current
            // hero before the slots are filled.
            initData();
            refeshSoul();
            heroNow.getFullInfo();
            
        }
        else if (eventId == XConstant.MAHOA)
        {
            CommonVector response = GGHttpRequest.parse<CommonVector>(data);
            int response0i = (int)response.aLong[0];
            UserModel.getInstance().getCurrentHero().needUpdate = true;
            // aLong[1] is starOver and aLong[2] starPoint; from index 3, pairs of hero id and new
            // soul total are applied. For example, [x,2,6,5,14] sets starOver 2, starPoint 6 and
            // hero 5's souls to 14.
            UserModel.getInstance().getCurrentHero().starOver = (int)response.aLong[1];
            UserModel.getInstance().getCurrentHero().starPoint = (int)response.aLong[2];
            for (int i = 3; i < response.aLong.Count; i += 2)
            {
                int id = (int)response.aLong[i];
                int soul = (int)response.aLong[i + 1];
                UserModel.getInstance().getHeroSoul(id).soul = soul;
            }
            initData();
            HeroModel hero = UserModel.getInstance().getCurrentHero();
             GGHttpRequest.Http.requestSoulMahoa(hero.resKey);
            Toast.show("Ma hóa thành công điểm ma hóa hiện tại " + UserModel.getInstance().getCurrentHero().starPoint + " cấp hiện tại " + UserModel.getInstance().getCurrentHero().starOver, 1.5f);
            AudioClip Sound = Resources.Load<AudioClip>("Sounds/effect/kim");
            // Starts the animation chain: Idle on ani, then ani2, with labelMaHoa hidden until
            // ani2 finishes.
            Util.showGo(this.ani.gameObject);
            ani.AnimationState.SetAnimation(0, "Idle", false);
            Util.hideGo(labelMaHoa.gameObject);
            GGSoundManager.Sound.playSFX(Sound, false);
        }
    }
}
