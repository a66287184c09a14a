/*
 * Shows a hero's name, class icon and combat power, and plays an effect when that power changes.
 * fillData swaps in a new hero and caches its power. Start builds a checker, and Update passes it
 * Time.deltaTime to run the check with 0.3f. The check compares the cached power with the hero's
 * current value, redraws the text and shows the difference as an effect.
 */
using UnityEngine;
using UnityEngine.UI;

public class HEIdolScript : MonoBehaviour {
    [SerializeField]
    private Text m_TxtName;
    [SerializeField]
    private Text m_TxtLevel;
    [SerializeField]
    private Image m_ImgClass;
    [SerializeField]
    private Text m_TxtLucChien;
    [SerializeField]
    private GameObject m_GoPointEffectLc;

    private HeroModel m_HeroModel;
    /// <summary>
    /// The last combat power shown; both fillData and the checker compare against it to find a
    /// change.
    /// </summary>
    private int m_LucChien;
    ActionUpdateCaller m_LucChienChecker;

    int m_HeroId = -1;

    /// <summary>
    /// Before switching to the new hero, the previous hero's current power is compared with the
    /// cached value, and any change shows as an effect. With 1000 cached and 1250 now, the effect
    /// shows 1250 with an offset of +250.
    /// </summary>
    public void fillData(HeroModel heroModel, int level, int stone_level, string name, int classType) {

        int lastHeroId = -1;
        if (m_HeroModel != null)
        {
            lastHeroId = m_HeroModel.id;

            int currentLc = m_HeroModel.getLucChien();
            if(currentLc != m_LucChien)
            {
                int changedPoint = currentLc - m_LucChien;

                Debug.Log("----------- LC CHANGED: " + changedPoint);

                ShowEffectLucChien(currentLc, changedPoint);
            }
            
        }

        m_HeroModel = heroModel;

        m_LucChien = heroModel.getLucChien();

        SetLucChien(m_LucChien);
        
        // A stone level of 3 appends " +3" in green after the name; 0 or less shows the bare name.
        if (stone_level <= 0)
            m_TxtName.text = name;
        else
            m_TxtName.text = name + UIText.StringColor(" +" + (stone_level), "#33ff33");

        m_ImgClass.sprite = Util.getClassType(classType);
    }

    // Use this for initialization
    void Start () {
        m_LucChienChecker = new ActionUpdateCaller(() => {

            if(m_HeroModel != null)
            {
                int currentLc = m_HeroModel.getLucChien();
                if (currentLc != m_LucChien)
                {
                    int changedPoint = currentLc - m_LucChien;

                    Debug.Log("----------- LC CHANGED: " + changedPoint);
                    SetLucChien(currentLc);

                    // The cache is updated after the text, so the same change does not fire again
                    // on the next check.
                    m_LucChien = currentLc;

                    ShowEffectLucChien(currentLc, changedPoint);
                }
            }


        }, 0.3f);
    }

    void ShowEffectLucChien(int lucChien, int offset)
    {
        // The effect is placed at the anchored position of the marker object.
        var pos = m_GoPointEffectLc.GetComponent<RectTransform>().anchoredPosition;
        LucChienEffect.ShowLucChienEffect(lucChien, offset, pos);
    }

    void SetLucChien(int lc)
    {
        m_TxtLucChien.text = "Lực chiến: " + Util.FormatThreeDot(lc); ;
    }

	// Update is called once per frame
	void Update () {
        if (m_LucChienChecker != null)
            m_LucChienChecker.UpdateCaller(Time.deltaTime);
    }
}
