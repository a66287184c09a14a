/*
 * Popup card that shows a hero's class background, the hero's base card art from resKey, and a
 * given name string. ShowYourself only instantiates the prefab under the popup canvas and starts
 * its show tween; it does not call fillData, and the two click handlers have no body.
 */
using UnityEngine.UI;
using UnityEngine;
public class HECardXemTrangphucScript : UnityEngine.MonoBehaviour
{
    [UnityEngine.SerializeField]
    Image m_ImgCard;
    [UnityEngine.SerializeField]
    Image m_ImgHero;

    HeroModel hero;

    public Text  m_TxtnameTrangphuc;

    int mUserLevel = -1;

    public void onCardClick()
    {
        if (hero == null) return;

    }

    public void clickBtnDefault()    {   }

    public void clickBtnXemTrangphuc() {    }




    public void fillData(HeroModel hero, string nameTrangphuc)
    {
        this.hero = hero;
        m_TxtnameTrangphuc.text = nameTrangphuc;
        m_ImgCard.sprite = Util.getSpriteBgrClassType(hero.classType);
        m_ImgHero.sprite = Util.getSpriteHeroCard(hero.resKey);
    }

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }



    public static void ShowYourself()
    {
        GameObject go = Util.createPrefabWithParent("Prefabs/EquipScene/PopupXemTrangphuc", Util.CanvasPopupPanel);
        go.GetComponent<TweenPopup>().onShow(null, null);
    }
    public void close()
    {
        UnityEngine.Object.Destroy(gameObject);
    }

}
