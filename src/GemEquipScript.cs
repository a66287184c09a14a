/*
 * Drives one gem slot, which shows a locked, addable (plus) or filled state, each set after
 * hideAll clears the others. The caller sets isMe, levelUnlock, creatorType and slotIndex from
 * outside, and only this class reads them. The caller then picks the state with showLock,
 * checkShowAdd or fillData and registers callbacks that onClick fires with int arrays.
 */
using UnityEngine.UI;

public class GemEquipScript : UnityEngine.MonoBehaviour {

    [UnityEngine.SerializeField]
    Image m_ImgGem;
    [UnityEngine.SerializeField]
    Text m_TxtLvl;
    [UnityEngine.SerializeField]
    UnityEngine.GameObject m_GoLock;
    [UnityEngine.SerializeField]
    UnityEngine.GameObject m_GoPlus;
    [UnityEngine.SerializeField]
    UnityEngine.GameObject m_GoMarkNotice;

    OnPublicDataCallback onGemClickCB;
    OnPublicDataCallback onAddClickCB;

    public bool isMe
    {
        private get; set;
    }

    public int levelUnlock
    {
        private get; set;
    }

    public int creatorType
    {
        private get; set;
    }

    int id{get; set;}

    public int slotIndex
    {
        private get; set;
    }

    /// <summary>
    /// A filled slot reacts first: when isMe is false the item info popup opens, otherwise
    /// onGemClickCB gets {id, creatorType, slotIndex}. Only when isMe is true does the click go on
    /// to the lock check, whose toast includes levelUnlock, and the plus check, which fires
    /// onAddClickCB with {creatorType, slotIndex}.
    /// </summary>
    public void onClick()
    {
        if (m_ImgGem.gameObject.activeSelf)
        {
            if (!this.isMe)
            {
                PopupItemInfor.showYourSelf(creatorType, id);
            }else if (onGemClickCB != null)
            {
                onGemClickCB(new int[] { id, creatorType, slotIndex });
            }
        }

        if (!this.isMe) return;



        if (m_GoLock.activeSelf)
        {
            Toast.show("Bạn phải đạt cấp " + levelUnlock, 1.5f);
            // notice lvl unlock slot
        }
        else if (m_GoPlus.activeSelf)
        {
            if (onAddClickCB != null)
            {
                onAddClickCB(new int[] { creatorType, slotIndex });

            }
            
        }
        
    }

    void hideAll()
    {
        Util.hideGo(this.m_GoLock);
        Util.hideGo(this.m_GoPlus);
        Util.hideGo(m_ImgGem.gameObject);
        Util.hideGo(m_GoMarkNotice);
    }
    public void showMarkNotice()
    {
        Util.showGo(m_GoMarkNotice);
    }
    public void showLock()
    {
        hideAll();
        Util.showGo(this.m_GoLock);
    }

    /// <summary>
    /// Returns true and shows the plus only when level reaches levelUnlock; e.g. level 10 with
    /// levelUnlock 12 returns false and leaves the current visuals untouched.
    /// </summary>
    public bool checkShowAdd(int level)
    {
        if (level >= levelUnlock)
        {
            hideAll();
            Util.showGo(this.m_GoPlus);
            return true;
        }

        return false;
    }
   
    public void onAddClickCallback(OnPublicDataCallback func)
    {
        onAddClickCB = func;
    }
    public void onGemClickCallback(OnPublicDataCallback func)
    {
        onGemClickCB = func;
    }

    public void fillData(int id, int resKey, int level)
    {
        this.id = id;
        hideAll();

        Util.showGo(m_ImgGem.gameObject);
        m_ImgGem.sprite = Util.createSpriteGem(resKey);
        m_TxtLvl.text = level + string.Empty;

        // gem0 must be found in UserModel for this id, because the loop compares against its
        // point_type and level.
        GemModel gem0 = UserModel.User.getGem(id);

        bool isNotice = false;
        // The mark shows when some gem not on a hero (idHero 0 or less) has the same point_type
        // and a higher level. For example, this gem at level 2 and a free gem of that type at
        // level 4 shows it. One match is enough, so the loop breaks there.
        foreach (var item in UserModel.User.dataGem)
        {
            GemModel go = item.Value;

            if (go.idHero > 0) continue;
            if (go.point_type != gem0.point_type) continue;

            if (go.level > gem0.level)
            {
                isNotice = true;
                break;
            }
        }

        if (isNotice)
        {
            Util.showGo(m_GoMarkNotice);
        }
        else
        {
            Util.hideGo(m_GoMarkNotice);            
        }
    }

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
