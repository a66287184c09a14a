/*
 * Shows one map mission entry. fillData stores the mission and toggles the next marker and the
 * mask by status, where 0 means not opened. It then builds the label and name from the mission's
 * database record. clickMap refuses unopened maps with a toast. Otherwise it sets WorldMapScene's
 * static stone-upgrade fields, points the back scene at the equip scene and opens the mission
 * popup.
 */
using UnityEngine;
using UnityEngine.UI;

public class MapStoneScript : GameStateListener
{
    public OnPublicDataCallback onItemClickCallback;
    public Image m_ImgBgr;
    public Text m_map;
	private int m_mapId;
    private int m_mapMission;
    private int m_status = 0;
    
    public Text m_nameMap;

    public GameObject m_ObjNext;
    MapByStoneModel data;
    public HeroUIScript heroMap;
    public GameObject m_ImgMask;

    void Start()
   {
 
   }

    public void onClick()
    {
        if(onItemClickCallback != null)
        {
            onItemClickCallback(data);
        }
    }

    public void close()
    {
        Destroy(gameObject);
    }

    public void fillData(MapByStoneModel data)
    {
        this.data = data;
        m_mapId = data.mapId;
        m_mapMission = data.missionId;
        m_status = data.status;
        if(m_status == 0){
            Util.hideGo(m_ObjNext);
            Util.showGo(m_ImgMask);
        } else{
            Util.showGo(m_ObjNext);
            Util.hideGo(m_ImgMask);
        }

        // Update re-calculator mission-id
        int missionIdReal = (m_mapMission - 1) % 9 + 1;
        // Worked example: mission 10 gives (9 % 9) + 1 = 1, so the label ends in ".1". Mission 9
        // gives 8 % 9 + 1 = 9, and because 9 % 9 == 0 its name is replaced by the duel text with
        // the first hero's name.
        m_map.text = "Ải " + m_mapId + "." + missionIdReal;
        MapMissionModel mm = GGDataBase.DB.getMission(m_mapId, m_mapMission);
        int idHero = mm.idHero[0];
        heroMap.setItemAllTexture(100, idHero, GGDataBase.getInstanse().getHero(idHero).classType, -1, false);
        m_nameMap.text = mm.name;
        if (m_mapMission%9 == 0)
        {
            m_nameMap.text = "Quyết đấu " + GGDataBase.DB.getHero(mm.idHero[0]).name;
        }
    }

    public void clickMap()
    {
        if (m_status == 0)
        {
            Toast.show("Map chưa được mở.", 1.5f);
            return;
        }
        WorldMapScene.toUpgradeStone = true;
        WorldMapScene.idMapToUpgrade = m_mapId;
        WorldMapScene.idMissionUpgrade = m_mapMission;
        WorldMapScene.isShowMapStone = true;
        BattleModel.getInstance().backScene = "EquipScene";
        PopupMapMission.showYourSelf(m_mapId, m_mapMission, true);
    }


    void Update()
    {
      
    }
}
