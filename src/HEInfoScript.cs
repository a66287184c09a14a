using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Fills the row of hero slots for a user's battle heroes and keeps one slot marked as selected.
/// fillData resets every slot to locked, then fills slots in order from getHeroBattle; later slots
/// may show an add button. Slot hero clicks go through heroClick, which moves the selection mark
/// and passes the id to onHeroEquipClickCB. Add clicks go straight to onAddClickCB.
/// </summary>
public class HEInfoScript : MonoBehaviour {
    [SerializeField]
    private HeroEquipScript[] m_HeroEquip;

    OnPublicDataCallback onHeroEquipClickCB;
    OnPublicDataCallback onAddClickCB;

    public bool isMe { private get;  set; }

    public void onHeroEquipClickCallback(OnPublicDataCallback func) {
        this.onHeroEquipClickCB = func;
    }

    public void onAddClickCallback(OnPublicDataCallback func) {
        this.onAddClickCB = func;
    }

    /// <summary>
    /// An idHero of 0 or less selects the first battle hero, if there is one.
    /// </summary>
    public void fillData(UserModel user, int idHero) {
        Debug.Log(user.baseInfo.screenname + " " + idHero);
        List<HeroModel> lstHero = user.getHeroBattle();
        if (idHero <= 0 && lstHero.Count > 0)
        {
            idHero = lstHero[0].id;
        }
		
        for (int i = 0; i < m_HeroEquip.Length; ++i) {
            HeroEquipScript her = m_HeroEquip[i];
            her.selected.gameObject.SetActive(false);
            her.isMe = isMe;
            // Each slot takes its unlock level from the constant table at the same index, so the
            // table needs at least as many entries as there are slots.
            her.levelUnlock = XConstant.LEVEL_UNLOCK_HERO[i];
            her.slotIndex = i;
            // Every slot starts locked; a filled slot or an unlocked add slot replaces this state
            // below.
            her.showLock();

            her.onHeroClickCallback(heroClick);
            her.onAddClickCallback((data) => { if (onAddClickCB != null) { onAddClickCB(data); } });

            if (i < lstHero.Count) {
                her.fillData(lstHero[i]);
                if (her.idHero == idHero) {
                    this.heroClick(idHero);
                    her.selected.gameObject.SetActive(true);
                }
            }
            else {
                // Slots past the last hero may turn into an add button, depending on the user's
                // level.
                her.checkShowAdd(user.baseInfo.level);
            }
        }
    }

    /// <summary>
    /// Does nothing when no hero click callback is set, not even moving the selection mark.
    /// </summary>
    void heroClick(System.Object data) {
        if (this.onHeroEquipClickCB != null) {
            int id = (int)data;
            for (int i = 0; i < m_HeroEquip.Length; ++i) {
                HeroEquipScript her = m_HeroEquip[i];
                if (her.idHero == id) {
                    her.selected.gameObject.SetActive(true);
                }
                else {
                    her.selected.gameObject.SetActive(false);
                }
            }
            this.onHeroEquipClickCB(data);
        }
    }

    // Use this for initialization
    void Start () {
	    
	}
	
    void Update()
    {

    }
}
