/*
 * Lets the player pick a sender hero and a receiver hero and then runs the truyencong request on
 * them, spending an item whose count is shown on screen. The picked ids are stored on the
 * UserModel singleton, where 0 means none, and Start resets them. Once both ids are set, each init
 * method asks for a status that is shown in labelPercent. Server replies come back through
 * ProcessKEvent: a hero-list reply reopens the picker that was waiting for it, and a truyencong
 * reply updates the receiver and the item count and, on success, removes the sender and starts the
 * animation. blockView makes the buttons ignore input while a request or animation is pending.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class Chuyenhon_Scene : GameStateListener {

    public GameObject empty1;
    public GameObject empty2;
    public GameObject herobj1;
    public GameObject herobj2;
    public GameObject senderObj;
    public GameObject receiverObj;

    public Text sendername;
    public Text labelPercent;
    public Text labelDesc;
    public Text labelItemName;
    public Text labelQtyItem;
    public Image[] listStar;
    public Image imgItem;

    /// <summary>
    /// Static so it can be set before the scene loads; Start tests only for 0 to choose which item
    /// to load, and every status and truyencong request passes it on.
    /// </summary>
    public static int isNew = 0;
    /// <summary>
    /// When set, the buttons return early; it is set while the hero list loads or the action
    /// animation plays, and cleared by the list reply, a failed truyencong reply or startAnimDefau.
    /// </summary>
    bool blockView;

    ItemUseModel itmChuyenHon;

    /// <summary>
    /// These flags record which picker asked for the hero list, so that the HERO_LIST reply reopens
    /// the same picker.
    /// </summary>
    bool isSender;
    bool isReceiver;

    public void selectSender () {
        if (blockView) {
            return;
        }

        isSender = true;
        isReceiver = false;
        // If the full hero list is not loaded yet, it is requested here and input stays blocked
        // until the reply arrives.
        if (!UserModel.getInstance().getAllHero) {
            blockView = true;
            GGHttpRequest.getInstance().getHeroList();
            return;
        }

        // The picker hides heroes from getListIgnoreHeroTwoStar and both current picks, so a hero
        // cannot fill both slots; an empty slot adds id 0. The receiver picker uses
        // getListIgnoreHero instead, so the two pickers filter different sets.
        List<int> listDuplicated = new List<int>();
        listDuplicated.AddRange(PopupListHeroScript.getListIgnoreHeroTwoStar(UserModel.getInstance()));
        listDuplicated.Add(UserModel.getInstance().currentSenderId);
        listDuplicated.Add(UserModel.getInstance().currentReceiverId);
        PopupListHeroScript.showYourSelf(listDuplicated, (data) => {
            HeroModel hero = (HeroModel)data;
            UserModel.getInstance().currentSenderId = hero.id;
            initSender();
        });
    }

    public void selectReceiver () {
        if (blockView) {
            return;
        }

        isSender = false;
        isReceiver = true;
        if (!UserModel.getInstance().getAllHero) {
            blockView = true;
            GGHttpRequest.getInstance().getHeroList();
            return;
        }

        List<int> listDuplicated = new List<int>();
        listDuplicated.AddRange(PopupListHeroScript.getListIgnoreHero(UserModel.getInstance()));
        listDuplicated.Add(UserModel.getInstance().currentSenderId);
        listDuplicated.Add(UserModel.getInstance().currentReceiverId);
        PopupListHeroScript.showYourSelf(listDuplicated, (data) => {
            HeroModel hero = (HeroModel)data;
            UserModel.getInstance().currentReceiverId = hero.id;
            initReceiver();
        });
    }

    public void initSender () {
        Util.hideGo(empty1);
        Util.showGo(herobj1);

        senderObj.GetComponent<chuyenhon>().init(UserModel.getInstance().currentSenderId);

        HeroModel hero = UserModel.getInstance().getHero(UserModel.getInstance().currentSenderId);

        // All stars are reset to off before the first hero.star are lit, so a hero that replaces
        // one with more stars leaves nothing lit behind: with 5 images and star 3, three show on
        // and two off.
        for(int i = 0; i < listStar.Length; i ++) {
            listStar [i].sprite = Util.createSprite("Images/ChuyenhonScene/star_off");
        }
        for(int i = 0; i < hero.star; i ++) {
            listStar [i].sprite = Util.createSprite("Images/ChuyenhonScene/star_on");
        }

        sendername.text = hero.name;

        // The status is requested only once both slots are filled; the reply sets labelPercent in
        // ProcessKEvent.
        if (UserModel.getInstance().currentSenderId != 0 && UserModel.getInstance().currentReceiverId != 0) {
            GGHttpRequest.getInstance().truyencongStatus(UserModel.getInstance().currentSenderId, UserModel.getInstance().currentReceiverId, isNew);
        }
    }

    public void initReceiver () {
        Util.hideGo(empty2);
        Util.showGo(herobj2);

        receiverObj.GetComponent<chuyenhon>().init(UserModel.getInstance().currentReceiverId);

        if (UserModel.getInstance().currentSenderId != 0 && UserModel.getInstance().currentReceiverId != 0) {
            GGHttpRequest.getInstance().truyencongStatus(UserModel.getInstance().currentSenderId, UserModel.getInstance().currentReceiverId, isNew);
        }
    }

    public void truyencong () {
        if(blockView) {
            return;
        }

        // With both heroes chosen, sendData runs from the confirm popup's callback; otherwise a
        // toast asks for a selection.
        if (UserModel.getInstance().currentSenderId != 0 && UserModel.getInstance().currentReceiverId != 0) {
            PopupConfirm.showYourSelf("Truyền công sẽ làm bạn mất tướng nguyên liệu. Bạn có chắc chắn không?", "Đồng ý",
                "Hủy", (data) => {
                    this.sendData();
                });

            return;
        }

        Toast.show ("Bạn phải chọn tướng", 1.5f);
    }

    public void sendData () {
        // This checks the item count loaded in Start and updated by each truyencong reply before
        // contacting the server.
        if (itmChuyenHon.count > 0) {
            GGHttpRequest.getInstance().truyencong(UserModel.getInstance().currentSenderId, UserModel.getInstance().currentReceiverId, isNew);
        } else {
            Toast.show ("Bạn đã hết vật phẩm truyền công!", 1.5f);
        }
    }

    public void onClose () {
        if (blockView) {
            return;
        }

        LoadScene("ItemUseScene", false);
    }


    public override void ProcessKEvent(int actionId, byte[] data)
    {
        base.ProcessKEvent(actionId, data);
        if (actionId == XConstant.HERO_NEW_TRANSMIT_POWER_STATUS) {

            melrano.CommonVector response = GGHttpRequest.parse<melrano.CommonVector>(data);
            // The status reply's first string is shown as-is.
            labelPercent.text = string.Empty + response.aString[0] ;
            return;
        }

        if (actionId == XConstant.HERO_NEW_TRANSMIT_POWER) {
            melrano.CommonVector response = GGHttpRequest.parse<melrano.CommonVector>(data);
            // Reply layout: aLong[0] is 1 on success, [1] and [2] are the receiver's new star and
            // starOver, and [3] is the remaining item count.
            int transmit = (int)response.aLong[0];
            if (transmit == 1) {
                startAnimAction();

                // The sender is removed from the model and its id cleared, so the next truyencong
                // needs a new sender.
                UserModel.getInstance().removeHero(UserModel.getInstance().currentSenderId);

                UserModel.getInstance().currentSenderId = 0;
            }


            // The receiver's stars and the item count are updated on success and on failure alike;
            // needUpdate is set on the receiver.
            HeroModel hero = UserModel.getInstance().getHero(UserModel.getInstance().currentReceiverId);
            hero.needUpdate = true;

            hero.star = (int)response.aLong[1];

            hero.starOver = (int)response.aLong[2];

            int qty = (int)response.aLong[3];
            setQtyItem (qty);
            itmChuyenHon.count = qty;
            // Unblocks input only on failure; on success the animation started above keeps input
            // blocked until the animation events run.
            if (transmit != 1) {
                blockView = false;
            }
            return;
        }

        if (actionId == XConstant.HERO_LIST) {
            // Only one of isSender and isReceiver can be set, because each select method sets one
            // and clears the other.
            if(isSender) {
                isSender = false;
                blockView = false;

                List<int> listDuplicated = new List<int>();
                listDuplicated.AddRange(PopupListHeroScript.getListIgnoreHeroTwoStar(UserModel.getInstance()));
                listDuplicated.Add(UserModel.getInstance().currentSenderId);
                listDuplicated.Add(UserModel.getInstance().currentReceiverId);
                PopupListHeroScript.showYourSelf(listDuplicated, (data1) => {
                    HeroModel hero = (HeroModel)data1;
                    UserModel.getInstance().currentSenderId = hero.id;
                    initSender();
                });
            }

            if(isReceiver) {
                isReceiver = false;
                blockView = false;
                List<int> listDuplicated = new List<int>();
                listDuplicated.AddRange(PopupListHeroScript.getListIgnoreHero(UserModel.getInstance()));
                listDuplicated.Add(UserModel.getInstance().currentSenderId);
                listDuplicated.Add(UserModel.getInstance().currentReceiverId);
                PopupListHeroScript.showYourSelf(listDuplicated, (data1) => {
                    HeroModel hero = (HeroModel)data1;
                    UserModel.getInstance().currentReceiverId = hero.id;
                    initReceiver();
                });
            }
        }
    }

    /// <summary>
    /// Plays "Def" on both heroes and releases the input block; it is the only place besides the
    /// replies that clears blockView.
    /// </summary>
    public void startAnimDefau () {
        Animator anim1 = senderObj.GetComponent<Animator>();
        anim1.Play("Def");

        Animator anim2 = receiverObj.GetComponent<Animator>();
        anim2.Play("Def");
        if (blockView) {
            blockView = false;
        }
    }

    /// <summary>
    /// Plays "Action" on the sender only and blocks input until startAnimDefau runs.
    /// </summary>
    public void startAnimAction () {
        Animator anim1 = senderObj.GetComponent<Animator>();
        anim1.Play("Action");
        if (!blockView) {
            blockView = true;
        }
    }

    /// <summary>
    /// Plays "Done" on the receiver and shows the empty sender slot again, matching the id cleared
    /// in ProcessKEvent; input stays blocked here.
    /// </summary>
    public void startAnimDone () {
        Animator anim2 = receiverObj.GetComponent<Animator>();
        anim2.Play("Done");
        Util.hideGo(herobj1);
        Util.showGo(empty1);

        Toast.show ("Truyền công thành công!", 1.5f);
    }


    public void setQtyItem (int qty) {
        labelQtyItem.text = string.Empty + qty;
    }

    void Start () {
        // The picked ids live on the singleton, so they are cleared here to avoid carrying picks
        // over from an earlier visit.
        UserModel.getInstance().currentSenderId = 0;
        UserModel.getInstance().currentReceiverId = 0;

        if (isNew == 0) {
            itmChuyenHon = UserModel.getInstance().getItemUse(26);
            labelDesc.text = "Chỉ số Sao và Ma hoá sẽ được chuyển sang tướng nhận công. Chỉ số này có xác suất giảm đi 1 nếu quá trình chuyển bị hồn xiêu phách lạc.";
        } else {
            itmChuyenHon = UserModel.getInstance().getItemUse(72);
            labelDesc.text = "Chỉ số sao và Ma hóa được chuyển sang tướng nhận công. Nếu thất bại bạn chỉ mất truyền công dược.";
        }

        setQtyItem(itmChuyenHon.count);
        labelItemName.text = itmChuyenHon.name;

        imgItem.sprite = Util.createSprite("Images/ChuyenhonScene/item_" + itmChuyenHon.id);
    }

    void Update () {
    }
}
