/*
 * Switches a button between its enabled and disabled look. SetEnable toggles the Button component,
 * swaps the sprite and recolours the title. Start forces the disabled state.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonCanDisable : MonoBehaviour {

    public Sprite m_SpriteEnable;
    public Sprite m_SpriteDisable;
    public Text m_TextTitle;
    public Image m_ImageButton;
    public Button m_ButtonScript;

    [HideInInspector]
    public bool mIsEnable;

	// Use this for initialization
	void Start () {
        SetEnable(false, true);
	}

    public void SetEnable(bool enable, bool force = false)
    {
        // Returns early when the state is unchanged. Start has to pass force because mIsEnable
        // starts false, and a plain SetEnable(false) would return without applying the look.
        if(!force && enable == mIsEnable)
        {
            return;
        }

        mIsEnable = enable;
        m_ButtonScript.enabled = enable;

        if(mIsEnable)
        {
            m_ImageButton.sprite = m_SpriteEnable;
            m_TextTitle.color = Color.white;
        }
        else
        {
            m_ImageButton.sprite = m_SpriteDisable;
            // Grey title, about 0.62 in each channel.
            m_TextTitle.color = new Color(158f / 255f, 158f / 255f, 158 / 255f);
        }
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
