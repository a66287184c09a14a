/*
 * Detail popup for one spirit map mission: it places enemy hero cards with HP bars, lists member
 * contributions, and its fire button sends the attack request. Its data is the CommonVector that
 * ClanSpiritMap passes on from SPIRIT_MISSION_STATUS. When SPIRIT_MISSION_ATK arrives, the battle
 * model is reset, filled and set to return to ClanScene before BattleScene loads.
 */
using System.Collections.Generic;
using pb = global::melrano;
using UnityEngine;
using UnityEngine.UI;

public class ClanSpiritMapDetail : GameStateListener
{
    public GameObject[] listCard;
    public Text title;
    public VerticalPoolGroup scrollItem;
    /// <summary>
    /// The mission id given by the caller, sent with the attack request.
    /// </summary>
    private int submap_id;
    private List<object> lstItem = new List<object>();
    void InitPool()
    {
        scrollItem.howToUseCellData(delegate (GameObject go, System.Object data) {
            ItemContribute itemCell = go.GetComponent<ItemContribute>();
            var itemData = (ItemContributeModel)data;
            // Each cell receives its row index from the pool as its first value, followed by the
            // name and the contribution text.
            itemCell.InitData(scrollItem.getIndex(data), itemData.name, itemData.numbContribute, 0);
        });

    }

    public void init(pb.CommonVector Comm, int submap_id, string submap_name)
    {
        this.submap_id = submap_id;
        if (Comm != null)
        {
            // aLong holds groups of four: card slot, hero id, current HP and total HP. The slot
            // indexes listCard directly.
            for (int i = 0; i < Comm.aLong.Count; i += 4)
            {
                int pos = (int)Comm.aLong[i];
                int hero_id = (int)Comm.aLong[i + 1];
                int currentHp = (int)Comm.aLong[i + 2];
                int totalHp = (int)Comm.aLong[i + 3];

                setCard(pos, hero_id, currentHp, totalHp);
            }
            this.title.text = submap_name;
            InitPool();

            // aString[0] is skipped; from index 1, strings pair up as member name and
            // contribution, so five strings give two rows.
            if (Comm.aString.Count > 1)
            {
                for (int i = 1; i < Comm.aString.Count; i += 2)
                {
                    string name = Comm.aString[i];
                    string numbContribute = Comm.aString[i + 1];
                    ItemContributeModel itemModel = new ItemContributeModel();
                    itemModel.name = name;
                    itemModel.numbContribute = numbContribute;
                    lstItem.Add(itemModel);
                }
                
            }
            scrollItem.setAdapter(lstItem, true);
        }

        GetComponent<TweenPopup>().onShow();
    }

    public void setCard(int pos, int hero_id, int currentHp, int totalHp)
    {
        Util.showGo(listCard[pos]);
        HeroUIScript HeroUI = listCard[pos].GetComponentInChildren<HeroUIScript>();

        GameObject hpbar = listCard[pos].transform.Find("Hp").gameObject;
        GameObject hpbgr = hpbar.transform.Find("bgr").gameObject;
        HeroUI.setItemAllTexture(100, hero_id, GGDataBase.getInstanse().getHero(hero_id).classType, -1, false);
        // The bar fill is the HP ratio; for example, 30 of 120 gives 0.25.
        hpbgr.GetComponent<Image>().fillAmount = currentHp / (float)totalHp;
    }

    public void onFire()
    {
        GGHttpRequest.getInstance().spiritMissionAtk(submap_id);
    }

    public void onClose()
    {
        GetComponent<TweenPopup>().onHide();
    }

    override public void ProcessKEvent(int eventId, byte[] data)
    {
        base.ProcessKEvent(eventId, data);
        if (eventId == XConstant.SPIRIT_MISSION_ATK)
        {
            pb.PbBattleInfo battleInfo = GGHttpRequest.parse<pb.PbBattleInfo>(data);
            // The model is reset before parsing the new battle, and backScene is set to ClanScene
            // before the scene switch.
            BattleModel.resetData(true);
            BattleModel.getInstance().parseData(battleInfo);
            BattleModel.getInstance().backScene = "ClanScene";
            LoadScene("BattleScene");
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

    public static GameObject showYourself(pb.CommonVector Comm, int submap_id, string submap_name)
    {
        GameObject popup = Util.createPrefabWithParent("Prefabs/ClanScene/ClanSpiritMapDetail", Util.CanvasPopupPanel);
        popup.GetComponent<ClanSpiritMapDetail>().init(Comm, submap_id, submap_name);
        return popup;
    }
}
