/*
 * Runs a popup that spends use-item 77 to withdraw soul from a chosen hero. initData clears the
 * shared hero-slot ids and loads the use-item. selectSender opens the hero picker, or first
 * requests the hero list and opens the picker on the HERO_LIST reply. The picked hero's id is kept
 * in UserModel.currentPhanraId and shown by initSender, which also requests its status. Status
 * replies fill the soul label and the reward previews under m_TfBonus. phanRa confirms and
 * sendData sends the request. Each result reply updates the cached hero, resets the slot and
 * clears currentPhanraId.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;
using Stores;

public class PopupPhanraScript : GameStateListener
{
    public GameObject empty1;
    public GameObject  empty2;
    public GameObject  herobj1;
    public GameObject herobj2;
    public GameObject senderObj;
    public GameObject receiverObj;
    public Text sendername;
    public Text labelQtyItem;
    /// <summary>
    /// Star images for the sender slot; initSender turns the first hero.star of them on.
    /// </summary>
    public Image[] listStar;
    /// <summary>
    /// Set while waiting for the hero list or by startAnimAction. selectSender, phanRa and onClose
    /// do nothing while it is set.
    /// </summary>
    private bool blockView = false;
    private bool isSender = false;
    private bool isReceiver = false;
    public Text labelDesc;
    public Text labelItemName;
    public Image imgItem;

    public Text label_Hon;
    public Image imgHon;
    public Image bgr_Hon;
    /// <summary>
    /// Use-item 77 as loaded by initData. Its count gates sendData and is updated from
    /// SPLIT_HERO_RESULT.
    /// </summary>
    private ItemUseModel itmChuyenHon;
    /// <summary>
    /// Parent of the reward preview cells; initPhanthuong reuses its children across updates.
    /// </summary>
    [SerializeField]
    private Transform m_TfBonus;

    /// <summary>
    /// Starts picking the hero to withdraw from.
    /// </summary>
    public void selectSender()
    {
        if (blockView)
        {
            return;
        }
        isSender = true;
        isReceiver = false;

        // Without a full hero list, the list is requested and clicks are blocked; the HERO_LIST
        // event opens the picker instead.
        if (!UserModel.getInstance().getAllHero)
        {
            blockView = true;
            GGHttpRequest.getInstance().getHeroList();
        }
        else
        {


            List<int> myLstIgonred = new List<int>();
            // The ignore list is PopupListHeroScript's two-star list plus the current sender and
            // receiver ids, so a hero already in a slot is not offered. An empty slot adds 0.
            myLstIgonred.AddRange(PopupListHeroScript.getListIgnoreHeroTwoStar2(UserModel.getInstance()));
            myLstIgonred.Add(UserModel.getInstance().currentPhanraId);
            myLstIgonred.Add(UserModel.getInstance().currentReceiverId);
            PopupListHeroScript.showYourSelf(myLstIgonred, (data) =>
            {
                // The picked hero's id goes into the shared currentPhanraId, which initSender,
                // phanRa and the result handlers all read.
                HeroModel hero = (HeroModel)data;
                UserModel.getInstance().currentPhanraId = hero.id;
                
                initSender();
            });

        }

        
    }

    /// <summary>
    /// Fills the sender slot for currentPhanraId, shows its stars and name, and then requests the
    /// hero's status from the server.
    /// </summary>
    public void initSender()
    {
        Util.hideGo(empty1);
        Util.showGo(herobj1);
        senderObj.GetComponent<chuyenhon>().init(UserModel.getInstance().currentPhanraId);
        HeroModel hero = UserModel.getInstance().getHero(UserModel.getInstance().currentPhanraId);
        // All stars are turned off first, then the first hero.star are turned on. For example,
        // star 3 with five images gives three on and two off; hero.star must not exceed
        // listStar.Length.
        for (int i = 0; i < listStar.Length; i++)
        {
            listStar[i].sprite = Util.createSprite("Images/ChuyenhonScene/star_off");
        }
        for (int j = 0; j < hero.star; j++)
        {
            listStar[j].sprite = Util.createSprite("Images/ChuyenhonScene/star_on");
        }
        sendername.text = hero.name;
        GGHttpRequest.getInstance().statusThuhoiHero(UserModel.getInstance().currentPhanraId);
    }
    public void closePopup()
    {
        UnityEngine.Object.Destroy(gameObject);
    }

    /// <summary>
    /// Ignored while blocked. It needs a chosen hero; confirming runs sendData, and cancelling does
    /// nothing.
    /// </summary>
    public void phanRa()
    {
        if (blockView)
        {
            return;
        }
        if (UserModel.getInstance().currentPhanraId != 0)
        {
            PopupConfirm.showYourSelf("Thu hồi hồn tướng sẽ làm bạn mất tướng nguyên liệu. Bạn có chắc chắn không?",
                    "Đồng ý",
                    "Hủy",
                    (a) =>
                    {
                sendData();
                    },
                     null, null, null);
        }
        else
        {
            Toast.show("Bạn phải chọn tướng", 1.5f);
        }
        
    }

    /// <summary>
    /// Ignored while blocked; otherwise it loads ItemUseScene.
    /// </summary>
    public void onClose()
    {
        if (blockView)
        {
            return;
        }
        this.LoadScene("ItemUseScene");

    }

    /// <summary>
    /// Sends the withdrawal for currentPhanraId only while the use-item count is positive;
    /// otherwise it shows a toast.
    /// </summary>
    public void sendData()
    {
        if (itmChuyenHon.count > 0)
        {
            GGHttpRequest.getInstance().thuhoiHero(UserModel.getInstance().currentPhanraId);
        }
        else
        {
            Toast.show("Bạn đã hết vật phẩm để thu hồi hồn tướng!", 1.5f);
        }
    }


    /// <summary>
    /// Runs the base handling first, then dispatches on actionId.
    /// </summary>
    public override void ProcessKEvent(int actionId, byte[] data)
    {
        base.ProcessKEvent(actionId, data);
        if (actionId == XConstant.HERO_NEW_TRANSMIT_POWER_STATUS)
        {
            melrano.CommonVector res = GGHttpRequest.parse<melrano.CommonVector>(data);


        }
        else if (actionId == XConstant.HERO_LIST)
        {
            
            // Reacts only while isSender is set, and clearing it stops a later HERO_LIST from
            // reopening the picker. Unlike the cached path, currentReceiverId is not added to the
            // ignore list here.
            if (isSender)
            {
                isSender = false;
                blockView = false;

                List<int> myLstIgonred = new List<int>();
                myLstIgonred.AddRange(PopupListHeroScript.getListIgnoreHeroTwoStar2(UserModel.getInstance()));
                myLstIgonred.Add(UserModel.getInstance().currentPhanraId);

                PopupListHeroScript.showYourSelf(myLstIgonred, (data1) =>
                {
                    HeroModel hero = (HeroModel)data1;
                    UserModel.getInstance().currentPhanraId = hero.id;

                    initSender();
                });
            }
        }
        else if (actionId == XConstant.SPLIT_HERO_STATUS)
        {
            melrano.CommonVector res = GGHttpRequest.parse<melrano.CommonVector>(data);
            // In the status reply, aLong[2] is shown as the soul amount. The card image and class
            // background come from the hero in currentPhanraId.
            int isSplit = (int)res.aLong[0];
            int level = (int)res.aLong[1];
            int materialSoul = (int)res.aLong[2];

            imgHon.sprite = Util.getSpriteHeroCard(UserModel.getInstance().currentPhanraId);
            HeroModel hero = UserModel.getInstance().getHero(UserModel.getInstance().currentPhanraId);
            bgr_Hon.sprite = Util.getSpriteBgrClassType(hero.classType);
            label_Hon.text = "Hồn: " + materialSoul;

        }
        else if (actionId == XConstant.SPLIT_HERO_RESULT)
        {
            // In the result reply, aLong[0] becomes the hero's star, aLong[1] the remaining
            // use-item count and aLong[3] the hero's soul total.
            melrano.CommonVector res = GGHttpRequest.parse<melrano.CommonVector>(data);
            UserModel.getInstance().getAllItemUse = false;
            int level = (int)res.aLong[0];
            int qtyItem = (int)res.aLong[1];
            int expCart = (int)res.aLong[2];
            int totalSoul = (int)res.aLong[3];
            // The hero is looked up before currentPhanraId is reset below; the other order would
            // look up id 0.
            HeroModel hero = UserModel.getInstance().getHero(UserModel.getInstance().currentPhanraId);

            hero.needUpdate = true;
            hero.star = level;
            hero.soul = totalSoul;
            // Marking the soul and use-item caches stale makes later screens request them again.
            UserModel.getInstance().getAllSoul = false;
            itmChuyenHon.count = qtyItem;
            Util.showGo(empty1);
            Util.hideGo(herobj1);
            imgHon.sprite = Util.createSprite("Images/PvpScene/hero_sp");
            bgr_Hon.sprite = Util.createSprite("Images/Common/Background/card_bgr_1");
            label_Hon.text = "Hồn:--";
            setQtyItem(qtyItem);
            UserModel.getInstance().currentPhanraId = 0;

            // startAnimAction plays the sender animation and sets blockView; the next line clears
            // it, so the popup stays usable after the result.
            startAnimAction();
            blockView = false;
            
        }
        else if (actionId == XConstant.RECOVERY_HERO_SOUL_STATUS)
        {
            melrano.CommonVector res = GGHttpRequest.parse<melrano.CommonVector>(data);
            // Rewards are parsed from aLong and shown as previews, and the view is unblocked.
            List<RewardModel> lstReward = RewardModel.parseListReward(res.aLong,true);
            initPhanthuong(lstReward);
            blockView = false;
        }
        else if (actionId == XConstant.RECOVERY_HERO_SOUL_RESULT)
        {
            // This result arrives as a PbStage: awards holds the reward values, level the new star
            // count and vip the remaining use-item count.
            melrano.PbStage msgSkyLadderBattleResult = GGHttpRequest.parse<melrano.PbStage>(data);
            List<int> awards = new List<int>();
            List<long> lstRewarrd = new List<long>();
            awards = msgSkyLadderBattleResult.awards;
            for (int i = 0; i < awards.Count; i++)
            {
                lstRewarrd.Add(awards[i]);
            }
            UserModel.getInstance().getAllItemUse = false;
            int level = msgSkyLadderBattleResult.level;
            int qtyItem = msgSkyLadderBattleResult.vip;
            HeroModel hero = UserModel.getInstance().getHero(UserModel.getInstance().currentPhanraId);

            hero.needUpdate = true;
            hero.star = level;
            UserModel.getInstance().getAllSoul = false;
            
            Util.showGo(empty1);
            Util.hideGo(herobj1);
            setQtyItem(qtyItem);
            UserModel.getInstance().currentPhanraId = 0;

            startAnimAction();
            blockView = false;
            // The awards are copied into a CommonVector because PopupGif.ShowYourself takes that
            // type.
            melrano.CommonVector data1 = new melrano.CommonVector();
            for (int i = 0; i < lstRewarrd.Count; i++)
            {
                data1.aLong.Add(lstRewarrd[i]);
            }

            PopupGif.ShowYourself(data1, false);

            Toast.show("Thu hồi tàn hồn thành công, bạn hãy vào danh sách tướng để xem!", 1.5f);
            // The reward previews are hidden because the hero has left the slot.
            foreach (Transform _item in this.m_TfBonus)
            {
                Util.hideGo(_item.gameObject);
            }
        }
    }

    /// <summary>
    /// Hides every cell, then for each reward reuses the first inactive child or creates a new
    /// ItemReward cell, so the pool only grows. With 3 existing children and 5 rewards, the 3 are
    /// reused and 2 are created, provided showing a cell activates it.
    /// </summary>
    public void initPhanthuong(List<RewardModel> m_LstRewardModel)
    {
        foreach (Transform _item in this.m_TfBonus)
        {
            Util.hideGo(_item.gameObject);
        }
        foreach (RewardModel _reward in m_LstRewardModel)
        {
            GameObject _ctReward = null;
            foreach (Transform _item in this.m_TfBonus)
            {
                if (!_item.gameObject.activeSelf)
                {
                    _ctReward = _item.gameObject;
                    break;
                }
            }
            if (_ctReward == null)
            {
                _ctReward = Util.createPrefabWithParent("Prefabs/Common/ItemReward", this.m_TfBonus);
            }
            Util.showGo(_ctReward);
            ItemRewardController _ctBonus = _ctReward.GetComponent<ItemRewardController>();
            _ctBonus.InitData(_reward, false);
        }
    }

    public static int isNew = 0;

    /// <summary>
    /// Creates the popup under the popup canvas and calls initData, which sets itmChuyenHon and
    /// clears the shared slot ids.
    /// </summary>
    public static void showYourself()
    {

        UnityEngine.Object prefab = Util.createPrefab("Prefabs/ItemUseScene/PopupPhanra");
        GameObject objectCanvas = (GameObject)GameObject.Instantiate(prefab);
        objectCanvas.transform.SetParent(Util.CanvasPopupPanel);
        objectCanvas.GetComponent<PopupPhanraScript>().initData();
    }

    /// <summary>
    /// Plays "Def" on both the sender and receiver animators and releases blockView.
    /// </summary>
    public void startAnimDefau()
    {
        Animator anim = senderObj.GetComponent<Animator>();
        anim.Play("Def");
        Animator anim1 = receiverObj.GetComponent<Animator>();
        anim1.Play("Def");
        if (blockView)
        {
            blockView = false;
        }

        
    }



    /// <summary>
    /// Plays "Action" on the sender animator and sets blockView.
    /// </summary>
    public void startAnimAction()
    {
        Animator anim = senderObj.GetComponent<Animator>();
        anim.Play("Action");
        if (!blockView)
        {
            blockView = true;
        }
    }

    /// <summary>
    /// Plays "Done" on the receiver animator, returns the slot to its placeholder and shows a
    /// success toast.
    /// </summary>
    public void startAnimDone()
    {

        Animator anim = receiverObj.GetComponent<Animator>();
        anim.Play("Done");
        Util.hideGo(herobj1);
        Util.showGo(empty1);
        Toast.show("Thu hồi hồn tướng thành công!", 1.5f);
    }

    public void setQtyItem(int qty)
    {
        labelQtyItem.text = string.Empty + qty;
    }

    // Use this for initialization
    void Start () {
		
	}
    /// <summary>
    /// Clears the shared currentPhanraId and currentReceiverId, then loads use-item 77 and shows
    /// its icon, count, name and description.
    /// </summary>
    public void initData()
    {
        UserModel.getInstance().currentPhanraId = 0;
        UserModel.getInstance().currentReceiverId = 0;
        imgItem.sprite = Util.createSprite("Images/Common/Icon/item_thehontuong");
        itmChuyenHon = UserModel.getInstance().getItemUse(77);
        setQtyItem(itmChuyenHon.count);
        labelItemName.text = itmChuyenHon.name;
        labelDesc.text = itmChuyenHon.desc;
    }

    // Update is called once per frame
    void Update () {
		
	}
    
}
