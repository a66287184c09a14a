/*
 * Fills one leaderboard row from an EventRankEntity: rank, name, feat text, and avatar and feat
 * sprites loaded through PopupGameEvents.LoadEventSprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class CellBxhEvent : MonoBehaviour {
    public Text m_TextName;
    public Text m_TextRank;
    public Text m_TextFeat;
    public Image m_ImgAvatar;
    public Image m_ImgFeat;
	// Use this for initialization
	void Start () {
		
	}

    public void ShowData(EventRankEntity rankEntity) {
        // m_Index is zero-based, so index 0 shows rank 1.
        m_TextRank.text = string.Empty + (rankEntity.m_Index + 1);
        m_TextName.text = rankEntity.m_Name;
        m_TextFeat.text = rankEntity.m_FeatDesc + string.Empty;
        m_ImgAvatar.sprite = PopupGameEvents.LoadEventSprite(rankEntity.m_PathImageAvt);
        m_ImgFeat.sprite = PopupGameEvents.LoadEventSprite(rankEntity.m_PathImageFeat);
    }
	// Update is called once per frame
	void Update () {
		
	}
}
