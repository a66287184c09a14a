/*
 * Displays one gem choice: fillData looks a gem up in the shared game database and fills its icon,
 * stat-type icon, scaled stat, level and name. It also keeps the gem's resKey, which gemClick
 * hands to whatever callback the owner assigned.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;

public class GemItemEquip : GameStateListener
{

    public int

        gemId;

    public Text name;

    public Image iconImage;

    public Image iconStart;

    public Text labelStart;

    public Text labelLevel;

    public OnPublicDataCallback onClickCB;

    public void fillData(int idGem, int level)
    {
        GemModel _gem = GGDataBase.getInstanse().getGem(idGem);
        iconImage.sprite = Util.createSpriteGem(_gem.resKey);
        iconStart.sprite = Util.getSpriteIconByType(_gem.point_type);
        // The stat shown is the base point times the level. For example, point 12 at level 3 shows
        // 36.
        labelStart.text = string.Empty + (_gem.point * level);
        labelLevel.text = level + string.Empty;
        name.text = _gem.name;
        // The callback later reports resKey, not the idGem argument, so owners receive the gem's
        // resource key.
        gemId = _gem.resKey;
    }

    public void gemClick() {
        if (onClickCB != null)
        {
            onClickCB(gemId);
        }
    }

    public override void ProcessKEvent(int actionId, byte[] data)
	{
		base.ProcessKEvent(actionId, data);
    }

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
}
