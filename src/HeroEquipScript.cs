/*
 * One hero slot, which shows a locked, empty, add or filled state. showLock, checkShowAdd and
 * fillData each call hideAll and then turn on their own parts. Clicks are ignored unless isMe is
 * set. A hero click passes the slot's idHero, and an add click passes slotIndex, to the callbacks
 * the owner sets.
 */
using UnityEngine;
using UnityEngine.UI;

public class HeroEquipScript : MonoBehaviour {
    public GameObject selected;

    [SerializeField]
    private HeroUIScript m_HeroUI;
    [SerializeField]
    private GameObject m_GoNothing;
    [SerializeField]
    private GameObject m_GoLock;
    [SerializeField]
    private GameObject m_GoAdd;

    public Image iconClass;

    public bool isMe {
        get;
        set;
    }

    public int levelUnlock {
        private get;
        set;
    }

    public int idHero {
        get;
        set;
    }

    public int slotIndex {
        get;
        set;
    }

    public OnPublicDataCallback onHeroClickCB;
    public OnPublicDataCallback onAddClickCB;

    /// <summary>
    /// type comes from the button: "lock" shows the unlock level in a toast, and "add" reports this
    /// slot index.
    /// </summary>
    public void onBtnClick(string type)
    {
        if (!isMe)
            return;

        if (type.Equals("lock")) {
            Toast.show("Bạn phải đạt cấp " + this.levelUnlock, 1.5f);
        }
        else if (type.Equals("add")) {
            if (this.onAddClickCB != null) {
                this.onAddClickCB(this.slotIndex);
            }
        }
    }

    private void hideAll() {
        Util.hideGo(m_GoNothing);
        Util.hideGo(m_GoLock);
        Util.hideGo(m_GoAdd);
        this.m_HeroUI.turnOff();
        if (iconClass != null)
        {
            Util.hideGo(iconClass.gameObject);
        }
    }

    public void showLock() {
        this.hideAll();
        Util.showGo(m_GoNothing);
        Util.showGo(m_GoLock);
    }

    /// <summary>
    /// Does nothing for another user's view, or below the unlock level, so the slot keeps its
    /// earlier state, usually locked.
    /// </summary>
    public void checkShowAdd(int level) {
        if (!isMe)
            return;

        if (level >= this.levelUnlock) {
            this.hideAll();
            Util.showGo(m_GoNothing);
            Util.showGo(m_GoAdd);
        }
    }
    
    /// <summary>
    /// Wraps the hero UI's click and reads idHero when the click happens, so a later fillData
    /// changes the id that is passed.
    /// </summary>
    public void onHeroClickCallback(OnPublicDataCallback func) {
        this.onHeroClickCB = func;
        m_HeroUI.onClickCallback((data) => {
            if (!isMe)
                return;
			
            if (onHeroClickCB != null) {
                onHeroClickCB(idHero);
            }
        });
    }

    public void onAddClickCallback(OnPublicDataCallback func) {
        this.onAddClickCB = func;
    }

    /// <summary>
    /// Stores the hero id, switches the slot from its earlier state to the hero view, and shows the
    /// class icon when one is assigned.
    /// </summary>
    public void fillData(HeroModel model) {
        this.idHero = model.id;

        this.hideAll();
        this.m_HeroUI.turnOn();
        this.m_HeroUI.setIdHero(model.id);
        //view co 2 trang thai : thong tin hero va thong tin goc ban dau cua hero truoc khi tham gia battle
        //idskin khac >0 la goc ban dau cua hero
        if (model.idSkin > 0)
        {
            this.m_HeroUI.setItemAllTexture(100, model.resKey, model.stone_level, -1, true);
        }
        else
        {
            this.m_HeroUI.setItemAllTexture(100, model.resKey, model.stone_level, -1, false);
        }
        
        
        if (iconClass != null)
        {
            Util.showGo(iconClass.gameObject);
            iconClass.sprite = Util.getClassType(model.classType);
        }
    }
    
    // Use this for initialization
    void Start () {
	    
	}
	
    // Update is called once per frame
    void Update () {
	
    }
}
