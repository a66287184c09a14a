/*
 * Shows a newly called hero skin. ShowYourself instantiates the HeroSkin prefab under
 * Util.CanvasPopupPanel, sets both images from the skin id, and plays a sound. initData keeps the
 * skin model found in UserModel, and close uses it to build a confirm message with the ownership
 * time before destroying the popup.
 */
using UnityEngine;
using UnityEngine.UI;

public class PopUpCallSkin : MonoBehaviour
{
    public Image iconHero;
    public Image iconHero1;
    public Image heroType;
    public Text labelName;
    SkinModel skin;

    public void close()
    {
        TimeStruct time = skin.expired;
        string strTime = string.Empty;
        // Values of time.Time above 86400 are formatted with the dd/hh pattern, and smaller ones
        // with hh/mm/ss. The formatted text is shown in red inside the confirm message, next to
        // the skin name.
        if(time.Time > 86400)
        {
            strTime = string.Empty + Timer.calculatingTimeDisplay(time.Time, "dd/hh", string.Empty, string.Empty, string.Empty);
        }
        else
        {
            strTime = string.Empty + Timer.calculatingTimeDisplay(time.Time, "hh/mm/ss", string.Empty, string.Empty, string.Empty);
        }
        PopupConfirm.showYourSelf("Bạn sở hữu skin tướng " + skin.name + " trong " + UIText.StringColor(strTime, "red")+ ". Hãy vào màn hình tướng để sử dụng!", "Đóng", string.Empty, null, null, null, null);
        Destroy(this.gameObject);
    }

    public void initData(int idSkin, int type)
    {
        iconHero.sprite = Util.getSpriteHeroSkin(idSkin);
        iconHero1.sprite = Util.getSpriteHeroSkin(idSkin);
        // The class icon and the name are set only when both the skin and its hero are found;
        // otherwise those fields keep their prefab values. A type 2 call appends an extra note
        // line.
        skin = UserModel.getInstance().getSkinHero(idSkin);
        if(skin != null)
        {
            HeroModel hero = UserModel.getInstance().getHero(skin.idHero);
            if (hero != null)
            {
                heroType.sprite = Util.getClassType(hero.classType);
                labelName.text = "<color='yellow'>" + skin.name + "</color>";
                if (type == 2)
                {
                    labelName.text += "\n<size='20'><i>(Đã có skin này, skin sẽ được tăng thêm thời gian gia hạn.)</i></size>";
                }
            }
        }
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public static void ShowYourself(int idSkin, int type)
    {

        var prefabBundleCt =
               Util.createPrefab("Prefabs/Effects/HeroSkin");

        var popCallSkin = Instantiate(prefabBundleCt) as GameObject;
        popCallSkin.transform.SetParent(Util.CanvasPopupPanel);
        var pc = popCallSkin.GetComponent<PopUpCallSkin>();
        pc.initData(idSkin, type);
        AudioClip audioClip = (AudioClip)Resources.Load("Sounds/effect/chikung");
        GGSoundManager.Sound.playSFX(audioClip);

    }
}
