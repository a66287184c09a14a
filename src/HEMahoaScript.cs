using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows a hero's star point count and its attack and defense skill items, and lets the user open
/// the upgrade scene or a power-up popup. fillData hides the object and shows it again only for tab
/// 5. maHoaClick stores the hero id where the upgrade scene can read it before loading that scene.
/// </summary>
public class HEMahoaScript : MonoBehaviour {
    public  HeroModel heroNow;
    
    [SerializeField]
    private Text m_TxtPoint;
    [SerializeField]
    private MahoaItemScript[] m_MHDef;
    [SerializeField]
    private MahoaItemScript[] m_MHAtk;

    [SerializeField]
    private GameObject btn_Mahoa;

    [SerializeField]
    private GameObject btn_Boiduong;
    
    [SerializeField]
    private GameObject txt_no_mahoa;
    
    public int heroID;
    
    public bool isMe { private get; set; }
	
    /// <summary>
    /// Stores the hero first, so the click handlers work even when this tab is hidden.
    /// </summary>
    public void fillData(HeroModel hero, int tabId) {
		
	    heroID = hero.id;
	    heroNow = hero;
		
        Util.hideGo(this.gameObject);
		
        
		if (tabId == 5)
        {
            Util.showGo(this.gameObject);

            m_TxtPoint.text = hero.starPoint + string.Empty;
			
            // Skills beyond the number of item slots are not shown; slots beyond the number of
            // skills keep their earlier data.
            for (int i = 0; i < hero.lstAtkSkill.Count; ++i)
            {
                if (i < m_MHAtk.Length)
                {
                    m_MHAtk[i].fillData(isMe, hero.id, hero.lstAtkSkill[i]);
                }
            }
            for (int i = 0; i < hero.lstDefSkill.Count; ++i)
            {
                if (i < m_MHDef.Length)
                {
                    m_MHDef[i].fillData(isMe, hero.id, hero.lstDefSkill[i]);
                }
            }

	        // The upgrade button appears only from star 5 up; below that a notice is shown
	        // instead.
	        if (hero.star >= 5)
	        {
		        Util.hideGo(txt_no_mahoa);
		
		        Util.showGo(btn_Mahoa);
		
		        Util.hideGo(btn_Boiduong);
	        }
	        else
	        {
		        Util.hideGo(btn_Mahoa);
		
		        Util.showGo(txt_no_mahoa);
		
		        Util.hideGo(btn_Boiduong);
	        }
	        
        }
    }

    public void maHoaClick()
    {
		// The hero id and the return scene are set before loading, and loading is skipped when the
		// upgrade scene is already active.
		PopupHeroEquip.IdHeroBegin = this.heroID;
        UpgradeHeroScene.back_Scene = Application.loadedLevelName;
        UserModel.getInstance().currentHeroId = this.heroID;
		
        if (!Game.Instance.netControl.isSameScene("UpgradeHeroScene"))
        {
            Game.Instance.netControl.loadScene("UpgradeHeroScene");
        }
    }

    public void boiduongClick()
    {
	    HeroUpPowerPopupScript.showYourSelf(heroNow);
    }

    // Use this for initialization
    void Start () {
        
    }
	
    // Update is called once per frame
    void Update () {
	
    }
}
