/*
 * Shows one seize opponent's portrait, name, level and rank. A click stores that opponent's index
 * in the shared seize state and then asks the server to start the seize battle against that index.
 */
using melrano;
using static GGHttpRequest;
using UnityEngine;
using UnityEngine.UI;

public class KungfuSeizeScript : MonoBehaviour
{
    [SerializeField]
    private HeroUIScript m_HeroUI;
    [SerializeField]
    private Text m_TxtName;
    [SerializeField]
    private Text m_TxtLvl;
    [SerializeField]
    private Text m_TxtRank;
    private int index;

    public void onBtnClick()
    {
        // The index is saved first so that PanelBG_1.reAtk can later resend the battle against the
        // same opponent.
        UserModel.User.miniTanChuong.seizeId = index;
        Http.kungfuBattleSeize(index);
    }

    public void fillData(HeroSeize hero)
    {
        this.index = hero.index;
        m_HeroUI.setItemAllTexture(100, hero.heroId);
        m_TxtName.text = hero.name;
        m_TxtLvl.text = "Cấp độ: " + hero.level;
        m_TxtRank.text = Util.getFullRankName(hero.rank);
    }

    // Use this for initialization
    void Start ()
    {

    }

    // Update is called once per frame
    void Update ()
    {

    }
}
