/*
 * Popup for contributing hero souls to the clan spirit and for viewing its entries. One button
 * toggles two panels through SwitchPanel: an info grid filled from the entries ClanScene parsed,
 * and a contribute view listing the player's heroes that have souls. In the contribute view, each
 * tap moves one soul from a working copy in listSoul to a tally in listSoulCtb and raises the
 * on-screen progress. UserModel's soul counts are reduced only when SPIRIT_CONTRIBUTE arrives; the
 * tallies are subtracted then and the view is rebuilt. Reward display, the contribution info popup
 * and closing are all driven from ProcessKEvent.
 */
using melrano;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ClanSpiritInfo : GameStateListener
{
    public Text point;
    public VerticalPoolGroup gridSpiritItem;
    public HorizontalPoolGroup scrollSoul;

    public GameObject panelInfo;
    public GameObject contributeInfo;
    public Text progress;
    public Text lb_Btn_Contribute;
    /// <summary>
    /// The last reported soul total: set from init's argument and replaced by aLong[0] of each
    /// SPIRIT_CONTRIBUTE reply.
    /// </summary>
    private int total_soul;
    /// <summary>
    /// total_soul plus the souls picked so far; for example, a total of 40 after three taps shows
    /// 43.
    /// </summary>
    private int progress_soul;
    private int currMode; // 0  contribute | 1  info   

    /// <summary>
    /// listSoul holds copies of heroes with souls left to pick, listCsm the spirit entries for the
    /// info grid, and listSoulCtb one copy per hero id whose soul field counts the picks.
    /// </summary>
    List<object> listSoul = new List<object>();
    List<object> listCsm = new List<object>();
    List<object> listSoulCtb = new List<object>();

    void initPool()
    {
        // Binds both cell renderers. init calls this before SwitchPanel, so the pools have
        // renderers when first filled.
        gridSpiritItem.howToUseCellData(delegate (GameObject go, System.Object data)
        {
            Item_ClanSpiritInfo itemCell = go.GetComponent<Item_ClanSpiritInfo>();
            itemCell.init((ClanSpiritModel)data);
        });
        scrollSoul.howToUseCellData(delegate (GameObject go, System.Object data)
        {
            ItemHeroUI itemCell = go.GetComponent<ItemHeroUI>();
            itemCell.InitData((HeroModel)data);
            itemCell.onclickCB = contributeHero;
        });
    }

    public void init(int numSoul, List<object> dataCsm)
    {
        total_soul = numSoul;
        point.text = "" + numSoul;
        // Starting from currMode 0, the following SwitchPanel opens the info panel first and
        // leaves currMode at 1.
        currMode = 0;
        initPool();
        listCsm = dataCsm;
        SwitchPanel();

        GetComponent<TweenPopup>().onShow();
    }

    public void btnContributeInfo()
    {
        GGHttpRequest.getInstance().getSpiritContributeInfo();
    }

    public void ContributeClick()
    {
        PopupConfirm.showYourSelf("Cống hiến sẽ làm bạn mất những tàn hồn này. Bạn có chắc chắn không?", "Đồng ý", "Hủy", delegate (object a)
        {
            sendCtb();
        }, null, null, null);
    }

    private void sendCtb()
    {
        // Builds parallel arrays of hero ids and picked counts from listSoulCtb. With no picks it
        // shows a toast and sends nothing.
        int[] pidlist = new int[listSoulCtb.Count];
        int[] cntlist = new int[listSoulCtb.Count];
        for (int i = 0; i < listSoulCtb.Count; i++)
        {
            HeroModel data = (HeroModel)listSoulCtb[i];
            pidlist[i] = data.id;
            cntlist[i] = data.soul;
        }
        if (pidlist.Length == 0)
        {
            Toast.show("Bạn cần phải dùng tàn hồn để cống hiến", 1.5f);
        }
        else
        {
            GGHttpRequest.getInstance().contribute(pidlist, cntlist);
        }

    }

    public void Close()
    {
        GetComponent<TweenPopup>().onHide();
    }

    public void initCloneHero()
    {
        // Resets the contribute view: picks are dropped, progress returns to total_soul, and only
        // heroes with at least one soul are listed, as ShallowCopy results.
        listSoul.Clear();
        listSoulCtb.Clear();
        progress_soul = total_soul;
        progress.text = "" + progress_soul;

        foreach (KeyValuePair<int, HeroModel> item in UserModel.getInstance().dataHeroSoul)
        {
            if (item.Value.soul > 0)
            {
                listSoul.Add(item.Value.ShallowCopy());
            }
        }
        scrollSoul.setAdapter(listSoul, true);

    }

    /// <summary>
    /// Click callback for each hero cell. Example: a copy holding 2 souls, tapped twice, ends at 0
    /// and leaves listSoul; its listSoulCtb entry reaches 2 and progress rises by 2. setAdapter
    /// gets false here, while initCloneHero passes true.
    /// </summary>
    public void contributeHero(object objData)
    {
        HeroModel heroModel = (HeroModel)objData;
        progress_soul++;
        heroModel.soul--;
        addSoulCtb(heroModel);
        if (heroModel.soul == 0)
        {
            listSoul.Remove(heroModel);
        }
        progress.text = "" + progress_soul;
        scrollSoul.setAdapter(listSoul, false);

    }

    private void addSoulCtb(HeroModel mSoul)
    {
        // isNewSoul turns true when an entry with the same id is already tallied, and that entry
        // is incremented. If it stays false, a fresh copy with soul 1 is appended, so each id
        // appears once.
        bool isNewSoul = false;
        for (int i = 0; i < listSoulCtb.Count; i++)
        {
            HeroModel mSoul0 = (HeroModel)listSoulCtb[i];
            if (mSoul.id == mSoul0.id)
            {
                mSoul0.soul++;
                isNewSoul = true;
                break;
            }
        }
        if (!isNewSoul)
        {
            HeroModel mSoul0 = mSoul.ShallowCopy();
            mSoul0.soul = 1;
            listSoulCtb.Add(mSoul0);
        }
    }

    public void SwitchPanel()
    {
        // From mode 0, this shows the info grid and sets mode 1. From mode 1, it shows the
        // contribute view and sets mode 0; it requests the soul list when getAllSoul is false and
        // builds the list at once otherwise.
        if (currMode == 0)
        {
            Util.showGo(panelInfo);
            Util.hideGo(contributeInfo);
            lb_Btn_Contribute.text = "Cống hiến";
            currMode = 1;
            gridSpiritItem.setAdapter(listCsm, true);
        }
        else if (currMode == 1)
        {
            Util.hideGo(panelInfo);
            Util.showGo(contributeInfo);
            lb_Btn_Contribute.text = "Trận";
            currMode = 0;
            if (!UserModel.getInstance().getAllSoul)
            {// KHONG SOUL LAP
                GGHttpRequest.getInstance().getSoulList();
            }
            else
            {
                initCloneHero();
            }
        }

    }

    override public void ProcessKEvent(int eventId, byte[] data)
    {
        base.ProcessKEvent(eventId, data);
        if (eventId == XConstant.LIST_SOUL)// LAY LIST SOUL
        {
            initCloneHero();
        }
        else if (eventId == XConstant.SPIRIT_CONTRIBUTE)
        {
            CommonVector pb = GGHttpRequest.parse<CommonVector>(data);
            // aLong[0] is the new soul total. It is removed, so any remaining longs go to the
            // reward popup together with an added label string.
            total_soul = (int)pb.aLong[0];
            point.text = "" + total_soul;
            progress.text = "" + total_soul;
            pb.aLong.RemoveAt(0);
            if (pb.aLong.Count > 0)
            {
                pb.aString.Add("Phần thưởng");
                PopupGif.ShowYourself(pb, true, null);
            }
            // Only here are the tallied counts subtracted from UserModel's hero souls;
            // initCloneHero then rebuilds the picks from the updated model.
            for (int i = 0; i < listSoulCtb.Count; i++)
            {
                HeroModel mCtb = (HeroModel)listSoulCtb[i];
                UserModel.getInstance().getHeroSoul(mCtb.id).soul -= mCtb.soul;
            }

            Toast.show("Cống hiến thành công", 1.5f);
            initCloneHero();
        }
        else if (eventId == XConstant.SPIRIT_CONTRIBUTE_INFO)
        {
            CommonVector pb = GGHttpRequest.parse<CommonVector>(data);
            PopupClanContributeInfo.showYourself(pb);
        }
        else if (eventId == XConstant.SPIRIT_MAP)
        {
            // When the spirit map event arrives, this popup closes itself.
            Close();
        }
    }


    #region Unity
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    #endregion

    public static GameObject showYourself(int numSoul, List<object> dataCsm)
    {
        // Instantiates the prefab under the popup canvas, runs init and returns the popup object.
        Object prefab = Util.createPrefab("Prefabs/ClanScene/PopupClanSpiritInfo");
        GameObject popup = Object.Instantiate(prefab) as GameObject;
        popup.transform.SetParent(Util.CanvasPopupPanel);
        popup.GetComponent<ClanSpiritInfo>().init(numSoul, dataCsm);
        return popup;
    }
}
