/*
 * Fills one hero row of a team list from a HeroModel: the name, the getLucChien value formatted by
 * Util.FormatThreeDot, the hero icon, and the parameter panel using the logged-in user's level.
 */
using UnityEngine;
using UnityEngine.UI;
public class ElementTeamController : MonoBehaviour {
    public HeroEquipScript iconHero;
    public HEParamHeroScript paramHero;
    public GameObject m_Notify;

    public Text nameHero_txt;
    public Text lc_txt;
    public void InitData(HeroModel model)
    {
        nameHero_txt.text = model.name;
        lc_txt.text = Util.FormatThreeDot(model.getLucChien());
        iconHero.fillData(model);
        paramHero.fillParams(model, UserModel.getInstance().baseInfo.level);
    }
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
