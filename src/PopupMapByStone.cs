/*
 * Popup that lists maps where a stone or material can be obtained. The header icon, name and
 * have/max count come from UserModel singleton fields that callers set beforehand, such as
 * PopupUpgradeNguyenToScript before asking for maps by material. Maps are ordered with unlocked
 * ones first. Clicking an unlocked map sets WorldMapScene static fields, removes every popup, and
 * opens PopupMapMission for that map and mission.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PopupMapByStone : GameStateListener
{

    [SerializeField]
    private VerticalPoolGroup m_VPool;
    public ItemUIScript m_IconStone;
    public Text m_TxtnameStone;
    public Text m_TxtnumberStone;
    public string m_nameStone;
    /// <summary>
    /// Values 15 and 16 read stone data by m_idStone and m_levelStone; any other value treats the
    /// header as an item-use entry by m_idItem.
    /// </summary>
    public int m_typeItem;   // biến này dùng dể xác định là điểm đá hay sách kỹ năng

    public int m_idItem;

    /// <summary>
    /// These defaults are overwritten from UserModel in fillData.
    /// </summary>
    public int m_StoneMax = 50;
    public int m_StoneHave = 12;
    public int m_levelStone = 1;  //hiện tại mặc định là 1;
    public int m_idStone = 1;

    private List<object> adapter = new List<object>();

    /// <summary>
    /// Makes sure the pool's cell binding is set up only once per popup.
    /// </summary>
    private bool isInitPool = false;
    private OnPublicDataCallback onCellClickCB;

    public PopupMapByStone()
    {
    }

    // Use this for initialization	
    void Start()
    {

    }

    public void close()
    {
        Destroy(this.gameObject);
    }

    private void fillData(List<MapByStoneModel> lst)
    {
        // The header values are copied from the UserModel singleton, so they must be set before
        // showYourSelf is called.
        this.m_StoneMax = UserModel.getInstance().m_StoneMax;
        this.m_StoneHave = UserModel.getInstance().m_StoneHave;
        this.m_idStone = UserModel.getInstance().m_idStone;
        this.m_levelStone = UserModel.getInstance().m_levelStone;
        this.m_idItem = UserModel.getInstance().m_idItem;
        if (m_typeItem == 15)
        {
            m_IconStone.setStoneAllTexture(15, m_idStone, m_levelStone);
            m_IconStone.fillTextNum(-1);
            // The stone record is looked up by m_idStone and used here only for its name.
            StoneModel stone = (StoneModel)GGDataBase.DB.dataStone[m_idStone].ShallowCopy();
            m_TxtnameStone.text = stone.name + " cấp " + m_levelStone;
        }
        else if (m_typeItem == 16)
        {
            m_IconStone.setStoneAllTexture(16, m_idStone, m_levelStone);
            m_IconStone.fillTextNum(-1);
            StoneModel stone = (StoneModel)GGDataBase.DB.dataStone[m_idStone].ShallowCopy();
            m_TxtnameStone.text = stone.name + " cấp " + m_levelStone;
        }
        else
        {
            m_IconStone.setItemAllTexture(1, m_idItem, -1, -1);
            m_IconStone.fillTextNum(-1);
            ItemUseModel itemUse = (ItemUseModel)GGDataBase.getInstanse().getItemUse(m_idItem).ShallowCopy();
            m_TxtnameStone.text = itemUse.name;
        }
        // Shows owned over required, for example "12/50".
        m_TxtnumberStone.text = "" + m_StoneHave + "/" + m_StoneMax;

        List<MapByStoneModel> lstMapBlockByStone = sortMap(lst);
        // The binding is set up before setAdapter so the first cells are filled.
        initPool();
        adapter.Clear();
        for (int i = 0; i < lstMapBlockByStone.Count; i++)
        {
            adapter.Add(lstMapBlockByStone[i]);
        }

        this.m_VPool.setAdapter(this.adapter, false);
    }

    private void initPool()
    {
        if (isInitPool)
        {
            return;
        }
        isInitPool = true;
        int index = 0;
        m_VPool.howToUseCellData((go, data) =>
        {
            MapStoneScript script = go.GetComponent<MapStoneScript>();

            if (data is MapByStoneModel)
            {
                script.fillData((MapByStoneModel)data);
            }
            // Each bound cell gets a click handler that reads the clicked MapByStoneModel.
            script.onItemClickCallback = (tmp) =>
            {
                MapByStoneModel item = (MapByStoneModel)tmp;
                int status = item.status;
                int idMap = item.mapId;
                int idMission = item.missionId;
                // status 0 means locked: only a toast, with no navigation.
                if (status == 0)
                {
                    Toast.show("Map chưa được mở.", 1.5f);
                }
                else
                {
                    // These static fields tell WorldMapScene to open this map and mission for
                    // upgrading, and backScene sends the player back to EquipScene afterward.
                    WorldMapScene.toUpgradeStone = true;
                    WorldMapScene.idMapToUpgrade = idMap;
                    WorldMapScene.idMissionUpgrade = idMission;
                    WorldMapScene.isShowMapStone = true;
                    BattleModel.getInstance().backScene = "EquipScene";
                    // Unity's Destroy takes effect at the end of the frame, so childCount stays
                    // stable during this loop and every popup, this one included, is removed.
                    for (int i = 0; i < Util.CanvasPopupPanel.childCount; i++)
                    {
                        Destroy(Util.CanvasPopupPanel.GetChild(i).gameObject);
                    }
                    PopupMapMission.showYourSelf(idMap, idMission, false);

                }

            };
        });
    }
    /// <summary>
    /// Returns maps with status 1 first, then status 0, each group in reverse of input order; any
    /// other status is dropped. Example: [A:1, B:0, C:1, D:0] becomes [C, A, D, B].
    /// </summary>
    public List<MapByStoneModel> sortMap(List<MapByStoneModel> lstMapByStone)
    {
        List<MapByStoneModel> lstMapBlockByStone = new List<MapByStoneModel>();

        for (int i = lstMapByStone.Count - 1; i >= 0; i--)
        {
            if (lstMapByStone[i].status == 1)
            {
                lstMapBlockByStone.Add(lstMapByStone[i]);
            }
        }

        for (int i = lstMapByStone.Count - 1; i >= 0; i--)
        {
            if (lstMapByStone[i].status == 0)
            {
                lstMapBlockByStone.Add(lstMapByStone[i]);
            }
        }
        return lstMapBlockByStone;
    }


    /// <summary>
    /// m_typeItem is set before fillData because fillData reads it. idHeroNow is stored in
    /// PopupHeroEquip.IdHeroBegin.
    /// </summary>
    public static void showYourSelf(List<MapByStoneModel> lstMap = null, int idHeroNow = 0, int typeItem = 0, OnPublicDataCallback onCellClickCallback = null)
    {
        GameObject go = Util.createPrefabWithParent("Prefabs/Scene/Equip/PopupMapByStone", Util.CanvasPopupPanel);
        PopupMapByStone script = go.GetComponent<PopupMapByStone>();
        script.m_typeItem = typeItem;
        PopupHeroEquip.IdHeroBegin = idHeroNow;
        script.fillData(lstMap);
        script.onCellClickCB = onCellClickCallback;
    }

    // Update is called once per frame
    void Update()
    {

    }
}
