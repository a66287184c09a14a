/*
 * Shows a floating popup for a changed LucChien value. SetValue writes the total and shows either
 * the up or the down group with the offset. ShowLucChienEffect spawns the prefab on the popup
 * canvas, places it and plays a sound.
 */
using UnityEngine;
using UnityEngine.UI;
public class LucChienEffect : MonoBehaviour {
    public Text m_TextLucChien;
    public Text m_TextLucChienUp;
    public Text m_TextLucChienDown;
    public GameObject m_GoUp;
    public GameObject m_GoDown;

    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    public void SetValue(int lucChien, int offset)
    {
        m_TextLucChien.text = lucChien + string.Empty;
        // Only a strictly positive offset uses the up group. Zero and negative offsets both go to
        // the down group: offset 0 shows "0" there, and -120 shows "-120".
        if (offset > 0)
        {
            Util.hideGo(m_GoDown);
            Util.showGo(m_GoUp);
            m_TextLucChienUp.text = offset + string.Empty;
        }
        else
        {
            Util.hideGo(m_GoUp);
            Util.showGo(m_GoDown);
            m_TextLucChienDown.text = offset + string.Empty;
        }
    }

    public static void ShowLucChienEffect(int lucChien, int offset, Vector2 position)
    {
        GameObject goEffect = Util.createPrefabWithParent("Prefabs/Scene/Equip/LucChienChange", Util.CanvasPopupPanel);
        goEffect.GetComponent <LucChienEffect>().SetValue(lucChien, offset);
        goEffect.GetComponent<RectTransform>().anchoredPosition = position;

        AudioClip change = Resources.Load<AudioClip>("Sounds/effect/buff");
        GGSoundManager.Sound.playSFX(change, false);
    }
}
