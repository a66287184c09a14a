/*
 * Shows the three sacrifice values for a user, on tab 4 only. Each value reads as not active until
 * its level in miniHuyetTe is above 0. Then it shows HuyetTe.getPoint for type 1, 2 or 3 at that
 * level.
 */
using UnityEngine;
using UnityEngine.UI;

// vu khi huyet te
public class HESacrificeScript : MonoBehaviour {
    [SerializeField]
    private Text m_TxtAtk;
    [SerializeField]
    private Text m_TxtDef;
    [SerializeField]
    private Text m_TxtHp;

    /// <summary>
    /// Hides the object first, so any tab other than 4 leaves it hidden.
    /// </summary>
    public void fillData(UserModel user, int tabId) {
        Util.hideGo(this.gameObject);
        if (tabId == 4)
        {
            Util.showGo(this.gameObject);
            
            m_TxtAtk.text = "Chưa kích hoạt";
            m_TxtDef.text = "Chưa kích hoạt";
            m_TxtHp.text = "Chưa kích hoạt";

            // levelHT is read at indexes 0 to 2, pairing with types 1 to 3 for attack, defense and
            // HP.
            if (user.miniHuyetTe != null) {

                if (user.miniHuyetTe.levelHT[0] > 0)
                {
                    m_TxtAtk.text = HuyetTe.getPoint(1, user.miniHuyetTe.levelHT[0]) + string.Empty;
                }
                if (user.miniHuyetTe.levelHT[1] > 0)
                {
                    m_TxtDef.text = HuyetTe.getPoint(2, user.miniHuyetTe.levelHT[1]) + string.Empty;
                }
                if (user.miniHuyetTe.levelHT[2] > 0)
                {
                    m_TxtHp.text = HuyetTe.getPoint(3, user.miniHuyetTe.levelHT[2]) + string.Empty;
                }
            }
        }
    }

    // Use this for initialization
    void Start () {
	    
	}
	
    // Update is called once per frame
    void Update () {
	
    }
}
