/*
 * Shows the result of calling a hero. ShowYourself instantiates the HeroCall prefab under
 * Util.CanvasPopupPanel, fills it from the database hero through initData, and plays a sound
 * effect. A type 2 call adds a note below the name. Closing starts the ReceiveHero guide scene,
 * then destroys the popup.
 */
using UnityEngine;
using UnityEngine.UI;

public class PopUpCallHero : MonoBehaviour
{
    public Image iconHero;
    public Image iconHero1;
    public Image heroType;
    public Text labelName;

    public void close()
	{
		GuideManager.getInstance().initGuideScene("ReceiveHero");
        Destroy(this.gameObject);
    }

    public void initData(HeroModel mHero, int type)
    {
        iconHero.sprite = Util.getSpriteHeroCard(mHero.resKey);
        iconHero1.sprite = Util.getSpriteHeroCard(mHero.resKey);
        heroType.sprite = Util.getClassType(mHero.classType);
        // The name is wrapped in a yellow rich-text color tag; type 2 appends a smaller italic
        // line after a line break.
        labelName.text = "<color='yellow'>" + mHero.name + "</color>";
        if (type == 2)
        {
            labelName.text += "\n<size='20'><i>(Đã có tướng này, tướng sẽ chuyển thành 10 tàn hồn)</i></size>";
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

    public static void ShowYourself(int heroId, int type)
    {

        var prefabBundleCt =
               Util.createPrefab("Prefabs/Effects/HeroCall");

        var popCallHero = Instantiate(prefabBundleCt) as GameObject;
        popCallHero.transform.SetParent(Util.CanvasPopupPanel);
        var pc = popCallHero.GetComponent<PopUpCallHero>();
        pc.initData(GGDataBase.getInstanse().getHero(heroId), type);
        AudioClip audioClip = (AudioClip)Resources.Load("Sounds/effect/chikung");
        GGSoundManager.Sound.playSFX(audioClip);

    }
}
