/*
 * Lets the player sacrifice free heroes and soul stacks to raise one of three point tracks.
 * showYourSelf reuses or creates one instance and calls initData. initData loads the track's
 * values from UserModel into HTS, copies eligible heroes and souls into dictHero and dictSoul, and
 * binds both horizontal pools. Each click moves an item from those local dictionaries into HTS and
 * adds its fee and points as a preview. Confirming sends the selection over GGHttpRequest, and the
 * HUYET_TE reply writes the results to UserModel and rebuilds everything.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Linq;
using System;

public class PopupSacrifice : GameStateListener
{

    [SerializeField] Text m_TxtBottle;
    [SerializeField] Text m_TxtName;
    [SerializeField] Text m_TxtLvl;
    [SerializeField] Text m_TxtPoint;
    [SerializeField] Text m_TxtStarNow;
    [SerializeField] Text m_TxtStarNeed;
    [SerializeField] Image m_ImgFill;
    [SerializeField] Image m_ImgPoint;
    [SerializeField] HorizontalPoolGroup m_PoolHero;
    [SerializeField] HorizontalPoolGroup m_PoolSoul;
    bool initPool = false;

    /// <summary>
    /// These hold the items that can still be picked. A click moves an entry out of them into HTS,
    /// so UserModel's own heroes and soul counts are not changed before the server reply.
    /// </summary>
    Dictionary<int, HeroModel> dictHero = new Dictionary<int, HeroModel>();
    Dictionary<int, HeroModel> dictSoul = new Dictionary<int, HeroModel>();
    /// <summary>
    /// The implicit string conversion only allocates HTS's two dictionaries; the string's content
    /// is not used.
    /// </summary>
    HuyetTeStruct HTS = "default";

    OnPublicNoDataCallback onCloseCB;
    public void onBtnClick(string type)
    {
        if (type.Equals("do"))
        {
            string tmp = "Huyết tế sẽ làm bạn mất " + UIText.StringColor("tướng", "red") + " và " + UIText.StringColor("tàn hồn", "red") + " được chọn.";
            // The warning text is replaced if any selected hero has more than one star.
            foreach (KeyValuePair<int, HeroModel> k in HTS.dictHero)
            {
                if (k.Value.star > 1)
                {
                    tmp = "Bạn vừa chọn huyết tế " + UIText.StringColor("tướng", "red") + " có hơn " + UIText.StringColor("1 sao", "red") + ".";
                    break;
                }
            }
            PopupConfirm.showYourSelf(tmp + " Bạn có đồng ý không?", "Đồng ý", "Hủy bỏ",
                    (data) =>
                    {
                        confirmSacrifice();
                    }, null, null, null);
        }
        else if (type.Equals("close"))
        {
            // The popup is destroyed only when the hide tween calls back, and then onCloseCB runs
            // if it was set.
            gameObject.GetComponent<TweenPopup>().onHide((data) =>
            {
                Destroy(gameObject);
                if (onCloseCB != null)
                {
                    onCloseCB();
                }
            }, null);
        }
    }
    void confirmSacrifice()
    {
        // Nothing is sent if both selections are empty or if the preview starRequire built by the
        // click handlers is more than baseInfo.uydanh.
        if (HTS.dictHero.Count <= 0 && HTS.dictSoul.Count == 0)
        {
            Toast.show("Bạn cần phải dùng tướng hoặc tàn hồn để huyết tế!", 1.5f);
        }
        else if (HTS.starRequire > UserModel.User.baseInfo.uydanh)
        {
            Toast.show("Không đủ sao để thực hiện huyết tế!", 1.5f);
        }
        else
        {
            List<int> listID = new List<int>();
            List<int> listSoulID = new List<int>();
            List<int> listSoul = new List<int>();
            // Heroes are sent by id. Souls go as two parallel lists, so listSoulID[i] pairs with
            // the count listSoul[i] chosen for it.
            foreach (KeyValuePair<int, HeroModel> k in HTS.dictHero)
            {
                listID.Add(k.Key);
            }
            foreach (KeyValuePair<int, HeroModel> k in HTS.dictSoul)
            {
                listSoulID.Add(k.Key);
                listSoul.Add(k.Value.soul);
            }
            GGHttpRequest.Http.huyette(HTS.type, listID, listSoulID, listSoul);
        }
    }

    public void initData(int type)
    {
        // type must be 1 to 3, because refreshHTS indexes the miniHuyetTe arrays at type - 1.
        // refreshHTS must run before fillData, which reads the values it loads.
        gameObject.GetComponent<TweenPopup>().onShow(null, null);
        HTS.type = type;
        refreshHTS();
        fillData();
        if (type == 1)
        {
            m_TxtName.text = "LỰC CHÚ";
            m_ImgPoint.sprite = Util.getSpriteIconByType(0);
        }
        else if (type == 2)
        {
            m_TxtName.text = "CƯƠNG CHÚ";
            m_ImgPoint.sprite = Util.getSpriteIconByType(1);
        }
        else if (type == 3)
        {
            m_TxtName.text = "MỆNH CHÚ";
            m_ImgPoint.sprite = Util.getSpriteIconByType(2);
        }
        if (!initPool)
        {
            initPool = true;
            // onClickHero casts its argument to an int id and onClickSoul casts it to a HeroModel,
            // so the two cell scripts must pass those types.
            m_PoolHero.howToUseCellData((GO, data) =>
            {
                HeroWithStar hero = GO.GetComponent<HeroWithStar>();
                HeroModel item = (HeroModel)data;
                hero.fillData(item);
                hero.onClickCallback(onClickHero);
            });
            m_PoolSoul.howToUseCellData((GO, data) =>
            {
                ItemHeroUI hero = GO.GetComponent<ItemHeroUI>();
                HeroModel item = (HeroModel)data;
                hero.InitData(item);
                hero.onclickCB = onClickSoul;
            });
        }
        // The lists are rebuilt after refreshHTS cleared the selections, so reopening starts from
        // the full set of items.
        getCloneHero();
        setAdapterHero();
        setAdapterSoul();
    }
    void refreshHTS()
    {
        HTS.starRequire = 0;
        HTS.level = UserModel.User.miniHuyetTe.levelHT[HTS.type - 1];
        HTS.point = UserModel.User.miniHuyetTe.pointHT[HTS.type - 1];
        HTS.pointAdd = UserModel.User.miniHuyetTe.addPointHT[HTS.type - 1];
        HTS.pointRequire = UserModel.User.miniHuyetTe.requirePointHT[HTS.type - 1];
        HTS.dictHero.Clear();
        HTS.dictSoul.Clear();
    }

    void getCloneHero()
    {
        List<HeroModel> listTmp = new List<HeroModel>();
        List<HeroModel> listSort = new List<HeroModel>();
        // Only heroes marked isFree are offered, lowest star first. Souls below are offered only
        // when their count is positive, largest count first.
        foreach (KeyValuePair<int, HeroModel> k in UserModel.User.dataHero)
        {
            HeroModel h = k.Value;
            if (h.isFree)
            {
                listTmp.Add(h.ShallowCopy());
            }
        }
        listSort.AddRange(listTmp.OrderBy(o => o.star));
        dictHero.Clear();
        for (int i = 0; i < listSort.Count; i++)
        {
            HeroModel h = listSort[i];
            dictHero.Add(h.id, h);
        }
        listTmp.Clear();
        foreach (KeyValuePair<int, HeroModel> k in UserModel.User.dataHeroSoul)
        {
            HeroModel h = k.Value;
            if (h.soul > 0)
            {
                listTmp.Add(h.ShallowCopy());
            }
        }
        listSort.Clear();
        listSort.AddRange(listTmp.OrderByDescending(o => o.soul));
        dictSoul.Clear();
        for (int i = 0; i < listSort.Count; i++)
        {
            HeroModel h = listSort[i];
            dictSoul.Add(h.id, h);
        }
    }

    void setAdapterHero(bool toFirst = true)
    {
        List<System.Object> hero = new List<System.Object>();
        foreach (KeyValuePair<int, HeroModel> k in dictHero)
        {
            hero.Add(k.Value);
        }
        m_PoolHero.setAdapter(hero, toFirst);
    }

    void setAdapterSoul(bool toFirst = true)
    {
        List<System.Object> hero = new List<System.Object>();
        foreach (KeyValuePair<int, HeroModel> k in dictSoul)
        {
            hero.Add(k.Value);
        }
        m_PoolSoul.setAdapter(hero, toFirst);
    }

    void fillData()
    {
        // Pending points roll over into levels. For example, pointAdd 130 with pointRequire 100
        // raises the level by one, leaves pointAdd at 30, and loads the new level's requirement;
        // the loop repeats while the remainder still fills a level.
        while (HTS.pointAdd >= HTS.pointRequire)
        {
            HTS.level++;
            HTS.point = HuyetTe.getPoint(HTS.type, HTS.level);
            HTS.pointAdd = Mathf.Abs(HTS.pointRequire - HTS.pointAdd);
            HTS.pointRequire = HuyetTe.getPointRequired(HTS.level);
        }
        m_TxtStarNow.text = "Đang có: " + UserModel.User.baseInfo.uydanh;
        m_TxtStarNeed.text = "Cần dùng: " + HTS.starRequire;
        m_TxtLvl.text = "Cấp: " + HTS.level;
        // The green suffix is the gain the next level gives: getPoint at level + 1 minus the
        // current point.
        int displayPoint = HuyetTe.getPoint(HTS.type, HTS.level + 1) - HTS.point;
        m_TxtPoint.text = HTS.point + UIText.StringColor("+" + displayPoint, "#00ff00");
        m_TxtBottle.text = HTS.pointAdd + "/" + HTS.pointRequire;
        // Shows the share of the current level's requirement already reached; for example, 30/100
        // gives 0.3.
        m_ImgFill.fillAmount = (float)HTS.pointAdd / HTS.pointRequire;
    }

    void onClickHero(System.Object data)
    {
        int heroId = (int)data;
        // The fee and points are added first. Then the hero moves from dictHero into HTS.dictHero,
        // and the refreshed list no longer shows it.
        HTS.starRequire += UserModel.User.miniHuyetTe.feeHero;
        HTS.pointAdd += HuyetTe.getUpgradePointHero(HTS.type, heroId);
        if (dictHero.ContainsKey(heroId))
        {
            if (HTS.dictHero.ContainsKey(heroId))
            {
                HTS.dictHero[heroId] = dictHero[heroId];
            }
            else
            {
                HTS.dictHero.Add(heroId, dictHero[heroId]);
            }
            dictHero.Remove(heroId);
        }
        setAdapterHero(false);
        fillData();
    }
    void onClickSoul(System.Object data)
    {
        HeroModel item = (HeroModel)data;
        HTS.starRequire += UserModel.User.miniHuyetTe.feeSoul;
        HTS.pointAdd += HuyetTe.getUpgradePointHeroSoul(HTS.type, item.id, 1);
        // Each click moves one soul. The HTS copy starts at 1 and grows on later clicks, while the
        // local count drops and the entry is removed at 0. For example, a stack of 3 clicked three
        // times ends with 3 in HTS and no entry in dictSoul.
        if (dictSoul.ContainsKey(item.id))
        {
            if (HTS.dictSoul.ContainsKey(item.id))
            {
                HTS.dictSoul[item.id].soul++;
            }
            else
            {
                var clone = dictSoul[item.id].ShallowCopy();
                clone.soul = 1;
                HTS.dictSoul.Add(item.id, clone);
            }
            dictSoul[item.id].soul--;
            if (dictSoul[item.id].soul == 0)
            {
                dictSoul.Remove(item.id);
            }
        }
        setAdapterSoul(false);
        fillData();
    }
    public override void ProcessKEvent(int eventId, byte[] data)
    {
        base.ProcessKEvent(eventId, data);
        if (eventId == XConstant.HUYET_TE)
        {
            // refresh for need update all hero
            var heroBattle = UserModel.User.getHeroBattle(false);
            for (int i = 0, imax = heroBattle.Count; i < imax; i++)
            {
                heroBattle[i].needUpdate = true;
            }
            // For the active track, aLong holds in order the new level, point, added point and
            // required point, then the player's uydanh.
            melrano.CommonVector msg = GGHttpRequest.parse<melrano.CommonVector>(data);
            UserModel.User.miniHuyetTe.levelHT[HTS.type - 1] = (int)msg.aLong[0];
            UserModel.User.miniHuyetTe.pointHT[HTS.type - 1] = (int)msg.aLong[1];
            UserModel.User.miniHuyetTe.addPointHT[HTS.type - 1] = (int)msg.aLong[2];
            UserModel.User.miniHuyetTe.requirePointHT[HTS.type - 1] = (int)msg.aLong[3];
            UserModel.User.baseInfo.uydanh = (int)msg.aLong[4];
            // The selection is applied to UserModel only here: selected heroes are removed by id,
            // and each soul stack is reduced by the count chosen.
            foreach (KeyValuePair<int, HeroModel> k in HTS.dictHero)
            {
                UserModel.User.removeHero(k.Key);
            }
            foreach (KeyValuePair<int, HeroModel> k in HTS.dictSoul)
            {
                UserModel.User.getHeroSoul(k.Key).soul -= k.Value.soul;
            }
            // The lists are rebuilt from the updated UserModel, and refreshHTS clears the
            // selection and reloads the track values before fillData redraws.
            getCloneHero();
            setAdapterHero(false);
            setAdapterSoul(false);
            refreshHTS();
            fillData();
            Toast.show("Huyết tế thành công!", 1.5f);
        }
    }

    private struct HuyetTeStruct
    {
        public int type;
        public int starRequire;
        public int level;
        public int point;
        public int pointAdd;
        public int pointRequire;
        public Dictionary<int, HeroModel> dictHero;
        public Dictionary<int, HeroModel> dictSoul;

        public static implicit operator HuyetTeStruct(string val)
        {
            HuyetTeStruct ret = new HuyetTeStruct();
            ret.dictHero = new Dictionary<int, HeroModel>();
            ret.dictSoul = new Dictionary<int, HeroModel>();
            return ret;
        }
    }

    public static void showYourSelf(int type, OnPublicNoDataCallback onCloseCallback = null)
    {
        // Looking the popup up by name under the popup canvas means repeated calls reuse one
        // instance and bring it to the front.
        Transform t = Util.CanvasPopupPanel.Find("PopupSacrifice");
        if(t == null)
        {
            GameObject go = Util.createPrefabWithParent("Prefabs/Scene/Battleground/PopupSacrifice", Util.CanvasPopupPanel);
            go.name = "PopupSacrifice";
            t = go.transform;
        }
        t.SetAsLastSibling();
        Util.showGo(t.gameObject);
        PopupSacrifice item = t.GetComponent<PopupSacrifice>();
        item.initData(type);
        item.onCloseCB = onCloseCallback;
    }

    void Start()
    {

    }

    void Update()
    {

    }
}
