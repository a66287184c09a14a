/*
 * Popup for browsing and equipping one hero's skins. ShowYourself builds it from a prefab and
 * fills it with the equipped skin, or the first one in the hero's list. fillData shows the chosen
 * skin with its neighbours as small previews and a countdown, and mirrors the position into the
 * static DragButtonScript fields. Next and previous buttons, and a drag that changes
 * DragButtonScript.indexDragNow, all re-enter fillData. The equip button sends a server request
 * whose WEAR_SKIN_HERO reply, handled in ProcessKEvent, updates the hero and skin models.
 */
using System.Collections.Generic;
using UnityEngine.UI;
using System;
using Spine;
using System.Diagnostics;

public class HECardTrangphucScript : GameStateListener
{
    [UnityEngine.SerializeField]
    Image m_ImgCard;
    [UnityEngine.SerializeField]
    Image m_ImgHero;


    HeroModel hero;

    public Text m_TxtnameTrangphuc;
    public Text m_TxtDescTrangphuc;

    List<SkinModel> lstSkin;

    public Image m_ImgCardMini1;
    public Image m_ImgCardMini2;

    public Image m_ImgHeroMini1;
    public Image m_ImgHeroMini2;

    /// <summary>
    /// Id of the skin being shown; both clickBtnXemTrangphuc and the equip reply in ProcessKEvent
    /// use it.
    /// </summary>
    public int cardIdSkinNow;
    public UnityEngine.GameObject m_ImgUsing;

    TimeStruct countDown;
    public Text timeSkin;
    SkinModel skinNow;
    int mUserLevel = -1;
    /// <summary>
    /// Position of cardIdSkinNow within lstSkin; it stays -1 until fillData finds that id in the
    /// list.
    /// </summary>
    public int indexSkinNow = -1;
    public void onCardClick()
    {
        if (hero == null) return;
    }
    /// <summary>
    /// Both buttons step only within the list, so at index Count - 1 next does nothing and at 0
    /// previous does nothing. fillData then recomputes indexSkinNow from the skin id and syncs the
    /// drag index.
    /// </summary>
    public void onClickCardNext()
    {
        UnityEngine.Debug.Log("Next");
        if (indexSkinNow < lstSkin.Count - 1)
        {
            indexSkinNow += 1;
            UnityEngine.Debug.Log("Next" + indexSkinNow);
            int idSkin = lstSkin[indexSkinNow].id;
            fillData(hero, idSkin, lstSkin);
        }
    }
    public void onClickCardPreview()
    {
        UnityEngine.Debug.Log("Preview");
        if (indexSkinNow > 0)
        {
            indexSkinNow -= 1;
            UnityEngine.Debug.Log("Preview" + indexSkinNow);
            int idSkin = lstSkin[indexSkinNow].id;
            fillData(hero, idSkin, lstSkin);
        }

    }

    public void clickBtnXemTrangphuc()
    {
        GGHttpRequest.getInstance().EquipSkin(cardIdSkinNow, hero.id);
    }

    /// <summary>
    /// idSkin must be known to UserModel, since that skin's expired value primes countDown.
    /// m_ImgUsing shows only when idSkin is the hero's equipped skin.
    /// </summary>
    public void fillData(HeroModel hero, int idSkin, List<SkinModel> lstSkin)
    {
        this.hero = hero;
        this.lstSkin = lstSkin;
        cardIdSkinNow = idSkin;
        skinNow = UserModel.getInstance().getSkinHero(idSkin);
        countDown = skinNow.expired;
        Util.showGo(timeSkin.gameObject);
        if (countDown.Time > 86400)
        {
            timeSkin.text = string.Empty + Timer.calculatingTimeDisplay(countDown.Time, "dd/hh");
        }
        else
        {
            timeSkin.text = string.Empty + Timer.calculatingTimeDisplay(countDown.Time, "hh/mm/ss");
        }
        if (hero.idSkin == idSkin)
        {
            Util.showGo(this.m_ImgUsing);
        }
        else {
            Util.hideGo(this.m_ImgUsing);
        }
        // maxDrag caps the drag at the last index, e.g. 3 for 4 skins. indexDragNow is set to the
        // found position, so Update sees the two indices equal and does not fill again.
        DragButtonScript.maxDrag = lstSkin.Count - 1;
        for (int i = 0; i < lstSkin.Count; i++)
        {
            if (idSkin == lstSkin[i].id) {
                this.indexSkinNow = i;
                DragButtonScript.indexDragNow = i;
            }
        }
        SkinModel skin = UserModel.getInstance().getSkinHero(idSkin);
        m_TxtnameTrangphuc.text = skin.name;
        m_TxtDescTrangphuc.text = skin.desc;
        m_ImgCard.sprite = Util.getSpriteBgrClassType(hero.classType);
        m_ImgHero.sprite = Util.getSpriteHeroSkin(idSkin);
        // In the neighbour previews, mini 1 shows the previous skin and mini 2 the next. With 3
        // skins at index 1 both show, with the ids of entries 0 and 2. At index 0 only mini 2
        // shows, and at index 2 only mini 1. A single skin is both first and last, so both stay
        // hidden.
        if (indexSkinNow == 0)
        {
            if (lstSkin.Count > 1)
            {
                Util.hideGo(m_ImgCardMini1.gameObject);
                int idSkin2 = lstSkin[indexSkinNow + 1].id;
                m_ImgHeroMini2.sprite = Util.getSpriteHeroSkin(idSkin2);
                Util.showGo(m_ImgCardMini2.gameObject);
            }
            else
            {
                Util.hideGo(m_ImgCardMini2.gameObject);
            }
            Util.hideGo(m_ImgCardMini1.gameObject);
        }
        else if (indexSkinNow == lstSkin.Count - 1)
        {
            if (lstSkin.Count > 1)
            {
                Util.showGo(m_ImgCardMini1.gameObject);
                int idSkin2 = lstSkin[indexSkinNow - 1].id;
                m_ImgHeroMini1.sprite = Util.getSpriteHeroSkin(idSkin2);
            }
            else
            {
                Util.hideGo(m_ImgCardMini1.gameObject);
            }
            Util.hideGo(m_ImgCardMini2.gameObject);
        }
        else if (indexSkinNow > 0 && indexSkinNow < lstSkin.Count - 1)
        {
            Util.showGo(m_ImgCardMini1.gameObject);
            Util.showGo(m_ImgCardMini2.gameObject);
            int idSkin21 = lstSkin[indexSkinNow - 1].id;
            int idSkin22 = lstSkin[indexSkinNow + 1].id;
            m_ImgHeroMini1.sprite = Util.getSpriteHeroSkin(idSkin21);
            m_ImgHeroMini2.sprite = Util.getSpriteHeroSkin(idSkin22);

        }

    }
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // A drag that moved DragButtonScript.indexDragNow refills the card for that entry; the
        // drag index is used directly as a list index, so it must lie between 0 and maxDrag.
        int indexDrag = DragButtonScript.indexDragNow;
        if (indexDrag != indexSkinNow)
        {
            int idSkin = lstSkin[indexDrag].id;
            fillData(hero, idSkin, lstSkin);
        }
        // The countdown ticks as in the hero card. At zero the label is hidden and a toast
        // appears; because the branch requires the label to still be active, this happens once.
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
            else if (timeSkin.gameObject.activeSelf)
            {
                Util.hideGo(timeSkin.gameObject);
                Toast.show("Trang phục đã hết hạn sử dụng!", 3);
            }
        } //thoi gian trang phuc
    }


    /// <summary>
    /// The prefab's show tween starts before the popup is filled. When the hero has no equipped
    /// skin (idSkin 0 or less), the first list entry is shown, so hero.lstSkin must then hold at
    /// least one skin.
    /// </summary>
    public static void ShowYourself(HeroModel hero) {
        UnityEngine.GameObject go = Util.createPrefabWithParent("Prefabs/EquipScene/PopupTrangphuc", Util.CanvasPopupPanel);
        go.GetComponent<TweenPopup>().onShow(null, null);

        HECardTrangphucScript popup = go.GetComponent<HECardTrangphucScript>();

        List<SkinModel>  lstSkin = new List<SkinModel>();
        lstSkin = hero.lstSkin;

        int idSkin = hero.idSkin;
        UnityEngine.Debug.Log("COUND 000: " + idSkin);
        if (idSkin <= 0)
        {
            idSkin = lstSkin[0].id;
        }
        UnityEngine.Debug.Log("COUND: " + lstSkin.Count + idSkin);
        popup.fillData(hero,idSkin,lstSkin);
    }
    public void close()
    {
        UnityEngine.Object.Destroy(gameObject);
    }


    /// <summary>
    /// Handles the reply to EquipSkin, where aLong[0] is the time granted. At zero or below, every
    /// skin of the hero is stored back with indexUsed 0 and the popup stays open. Otherwise the
    /// hero takes cardIdSkinNow and all its skins are reset. That skin then gets expired = timeUse
    /// and indexUsed 1, the hero is stored, and the popup closes.
    /// </summary>
    public override void ProcessKEvent(int actionId, byte[] data)
    {
        base.ProcessKEvent(actionId, data);
        if (actionId == XConstant.WEAR_SKIN_HERO)
        {
            melrano.CommonVector mess = GGHttpRequest.parse<melrano.CommonVector>(data);

            long timeUse = mess.aLong[0];
            if (timeUse <= 0)
            {
                for (int i = 0; i < hero.lstSkin.Count; i++)
                {
                    SkinModel itemCheck = hero.lstSkin[i];
                    itemCheck.indexUsed = 0;
                    UserModel.getInstance().addSkin(itemCheck);
                }
            }
            else
            {
                hero.idSkin = cardIdSkinNow;
                for (int i = 0; i < hero.lstSkin.Count; i++)
                {
                    SkinModel itemCheck = hero.lstSkin[i];
                    itemCheck.indexUsed = 0;
                    UserModel.getInstance().addSkin(itemCheck);
                }
                SkinModel skin = UserModel.getInstance().getSkinHero(cardIdSkinNow);
                skin.expired = timeUse;
                skin.indexUsed = 1;
                UserModel.getInstance().addSkin(skin);
                
                UserModel.getInstance().addHero(hero);
                close();
            }
        }
    }
}
