/*
 * Shows one clan's name, flag count, turn text and progress bar. SetWarProgress clamps the fill to
 * 0..1, so 1.4 becomes 1 and -0.2 becomes 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class ClanWarInfo : MonoBehaviour
{
    public Text m_TextClanName;
    public Text m_TextClanTurn;
    public Text m_TextClanFlag;
    public Image m_ImageProgress;
    [HideInInspector]
    public float m_ProgressFlag;
    // Use this for initialization
    void Start()
    {
    }

    public void SetClanInfo(string clanName, int flags)
    {
        m_TextClanName.text = clanName;
        m_TextClanFlag.text = flags + string.Empty;
    }

    public void SetWarProgress(string strTurnFight, float progressFlag)
    {
        if(progressFlag > 1)
        {
            progressFlag = 1;
        }
        if(progressFlag < 0)
        {
            progressFlag = 0;
        }
        m_ImageProgress.fillAmount = progressFlag;
        m_TextClanTurn.text = strTurnFight;
    }
    // Update is called once per frame
    void Update()
    {
    }
}
