using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Base of the icon views of heroes, items, gems, kungfu and the like: an icon, its border and a
/// mask, chosen by the Creator type of what is shown. A click sends back data to the callback.
/// </summary>
public class BaseItemUI : MonoBehaviour
{
    /// <summary>
    /// The three sprites of one icon.
    /// </summary>
    public class ItemTexture
    {
        public Sprite iconSprite;
        public Sprite borderSprite;
        public Sprite maskSprite;
    }

    [SerializeField]
    protected Image m_ImgItem;
    [SerializeField]
    protected Image m_ImgBorder;
    [SerializeField]
    protected Image m_ImgMask;

    protected object data;
    protected OnPublicDataCallback onItemClickCB;

    /// <summary>
    /// Hooked to the icon's button; sends the stored data to the callback, if one is set.
    /// </summary>
    public virtual void onBaseClick()
    {
        if (onItemClickCB != null)
        {
            onItemClickCB(data);
        }
    }

    public void onClickCallback(OnPublicDataCallback func)
    {
        onItemClickCB = func;
    }

    public void onClickCallback(OnPublicDataCallback func, object data)
    {
        onItemClickCB = func;
        this.data = data;
    }

    public void turnOn()
    {
        Util.showGo(gameObject);
    }

    public void turnOff()
    {
        Util.hideGo(gameObject);
    }

    /// <summary>
    /// type is a Creator type; level is the quality, level or class the type needs, typeMaterial
    /// picks the kind of a material, and hasSkin shows a hero with the skin the player's hero
    /// wears.
    /// </summary>
    public void setItemAllTexture(int type, int resKey, int level = -1, int typeMaterial = -1, bool hasSkin = false)
    {
        setTexture(parseFromType(type, resKey, level, typeMaterial, hasSkin));
    }

    /// <summary>
    /// A stone (creatorType 15) or a stone fragment (16) of the given level.
    /// </summary>
    public void setStoneAllTexture(int creatorType, int resKey, int level)
    {
        setTexture(parseFromType(creatorType, resKey, level));
    }

    private void setTexture(ItemTexture texture)
    {
        m_ImgItem.sprite = texture.iconSprite;
        m_ImgBorder.sprite = texture.borderSprite;
        if (m_ImgMask != null)
        {
            m_ImgMask.sprite = texture.maskSprite;
        }
    }

    /// <summary>
    /// The icon, border and mask of a thing of the given Creator type, as BaseRewardItem draws
    /// rewards. Unknown types give empty sprites.
    /// </summary>
    public static ItemTexture parseFromType(int type, int resKey, int level = -1, int typeMaterial = -1, bool hasSkin = false)
    {
        ItemTexture texture = new ItemTexture();
        texture.maskSprite = Util.createMask("round");
        switch (type)
        {
            case Creator.ITEM_USE:
                texture.iconSprite = Util.createSpriteItemUse(resKey);
                texture.borderSprite = Util.createBorderItemUse(resKey);
                break;
            case Creator.GEM:
            case Creator.STONE:
                texture.iconSprite = type == Creator.GEM ? Util.createSpriteGem(resKey) : Util.getSpriteStone(resKey, level);
                texture.borderSprite = Util.getItemBorder(1);
                break;
            case Creator.ITEM:
                texture.iconSprite = Util.getSpriteItem(resKey);
                texture.borderSprite = Util.getItemBorder(level > 0 ? level : GGDataBase.getInstanse().getItem(resKey).quality);
                break;
            case Creator.KUNGFU:
                texture.iconSprite = Util.createSpriteKungfu(resKey);
                texture.borderSprite = Util.getItemBorder(level);
                break;
            case Creator.KUNGFU_SOUL:
                texture.iconSprite = Util.createSpriteKungfu(resKey);
                texture.borderSprite = Util.getSoulBorder(level);
                texture.maskSprite = Util.createMask("piece");
                break;
            case Creator.COPHU:
                texture.iconSprite = Util.createSpriteCophu(resKey, level);
                texture.borderSprite = Util.getItemBorder(level + 1);
                break;
            case Creator.STONE_SOUL:
                texture.iconSprite = Util.getSpriteStone(resKey, level);
                texture.borderSprite = Util.getSoulBorder(5);
                texture.maskSprite = Util.createMask("piece");
                break;
            case Creator.HERO_SOUL:
                texture.iconSprite = Util.getSpriteHeroHead(resKey);
                texture.borderSprite = Util.getSoulBorder(GGDataBase.getInstanse().getHero(resKey).classType);
                texture.maskSprite = Util.createMask("piece");
                break;
            case Creator.HERO:
                HeroModel hero = hasSkin ? UserModel.User.getHero(resKey) : null;
                texture.iconSprite = hero != null && hero.idSkin > 0 ? Util.getSpriteHeadHeroSkin(hero.idSkin) : Util.getSpriteHeroHead(resKey);
                texture.borderSprite = Util.getHeroBorder(GGDataBase.getInstanse().getHero(resKey).classType);
                break;
            case Creator.Avatar:
                texture.iconSprite = Util.getSpriteHeroHead(resKey);
                texture.borderSprite = Util.createSprite("Images/Common/Background/boder_ava");
                break;
            case Creator.HORSE:
            case Creator.HORSE_SOUL:
                texture.iconSprite = Util.getSpriteHorseHead(resKey);
                texture.borderSprite = type == Creator.HORSE ? Util.getItemBorder(1) : Util.getSoulBorder(1);
                if (type == Creator.HORSE_SOUL)
                {
                    texture.maskSprite = Util.createMask("piece");
                }
                break;
            case Creator.SKIN_HERO:
            case Creator.SKIN_HERO2:
                texture.iconSprite = Util.getSpriteHeadHeroSkin(resKey);
                texture.borderSprite = Util.getSoulBorder(5);
                if (type == Creator.SKIN_HERO)
                {
                    texture.maskSprite = Util.createMask("piece");
                }
                break;
            case Creator.MATERIAL:
                texture.borderSprite = Util.createBorderItemUse(1);
                if (typeMaterial == MaterialReward.TYPE_HORSE_FOOD)
                {
                    texture.iconSprite = Util.getSpriteHorseFood(resKey);
                }
                else if (typeMaterial == MaterialReward.TYPE_HORSE_EQUIP)
                {
                    texture.iconSprite = Util.getSpriteHorseEquip(resKey);
                }
                else
                {
                    texture.iconSprite = Util.getSpriteScrollIdentity(resKey);
                    if (typeMaterial == MaterialReward.TYPE_SCROLL_FRAGMENT)
                    {
                        texture.borderSprite = Util.getSoulBorder(1);
                    }
                }
                break;
            default:
                texture.maskSprite = null;
                break;
        }
        return texture;
    }
}
