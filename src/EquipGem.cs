/*
 * Shows one gem in a selectable list and reports clicks on it. fillData copies the gem's id into
 * both id and gemId, records the slot and the current hero's id, and sets the name, point icon and
 * value, level and gem sprite. gemClick then passes gemId to onClickCB, but only when a callback
 * has been assigned.
 */
using UnityEngine;
using UnityEngine.UI;

public class EquipGem : GameStateListener
{
    public int id;
    public int gemId;
    public int heroId;
    public int slotGem;
    public Text name;
    public Text heroName;
    public Image iconImage;
    public Image iconStart;
    public Text labelStart;
    public Text labelLevel;
    public GameObject ParentObject;

    public OnPublicDataCallback onClickCB;

    public void fillData(GemModel itemData, int slot)
    {
        slotGem = slot;
        this.id = itemData.id;
        this.gemId = itemData.id;
        this.heroId = UserModel.User.getCurrentHero().id;
        this.name.text = itemData.name;
        // A positive idHero ties the gem to a hero, whose name is shown with a suffix. Zero or
        // less clears the label, so a reused entry shows no old owner.
        if (itemData.idHero > 0)
        {
            this.heroName.text = UserModel.User.getHero(itemData.idHero).name + " đang dùng";
        }
        else
        {
            this.heroName.text = string.Empty;
        }
        this.iconStart.sprite = Util.getSpriteIconByType(itemData.point_type);
        this.labelStart.text = itemData.getCurrentPoint().ToString();
        this.labelLevel.text = itemData.level.ToString();
        this.iconImage.sprite = Util.createSpriteGem(itemData.resKey);

    }

    public void gemClick()
    {
        if (onClickCB != null)
        {
            onClickCB(gemId);
        }
    }


    public override void ProcessKEvent(int actionId, byte[] data)
    {
        base.ProcessKEvent(actionId, data);
    }

    void Start()
    {

    }

    void Update()
    {

    }
}
