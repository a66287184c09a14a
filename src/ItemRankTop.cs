/*
 * Fills one row of a ranking list from a TopPlayerModel: the shortened name, rank, medal text,
 * score, avatar, optional type and medal icons, and a background that alternates with the rank. It
 * keeps the player id and full name so that OnItemClick can pass them to whatever callback the
 * list owner sets.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class ItemRankTop : MonoBehaviour {
	public Text name;
	public Text point;
    public Text rank_lb;
	public Text rankNumber;
	public HeroUIScript avatar;
    public Image iconType;
    public Image iconRank;
    public Image bgr_item;

    private int mPlayerId;
    /// <summary>
    /// The label shows a name shortened by Util.SpilitString, while clicks report this full name.
    /// </summary>
    private string mName = string.Empty;
    public Action<int, string> m_HeroClickCallback;
	public void InitItem (TopPlayerModel mTop, int typeRank = 0)
	{
		mPlayerId = mTop.playerId;
		mName = mTop.screen_name;
        name.text = Util.SpilitString(mTop.screen_name,16);
        rank_lb.text = mTop.rank.ToString();
        rankNumber.text = string.Empty + mTop.medalInfo;
        avatar.setItemAllTexture (100, mTop.avatarId, 0);
        Util.hideGo(iconRank.gameObject);
        point.text =  string.Empty + mTop.detail;
        if (mTop.iconInfo.Equals(string.Empty))
        {
            // An empty iconInfo leaves the Image active but makes it fully transparent instead of
            // hiding it.
            iconType.color = new Color(1,1,1,0);
        }
        else
        {
            iconType.color = new Color(1, 1, 1, 1);
            iconType.sprite = Util.createSprite("Images/Common/Icon/" + mTop.iconInfo);
        }
        if (mTop.iconMedal.Equals(String.Empty))
        {
            Util.hideGo(iconRank.gameObject);
        }
        else
        {
            iconRank.sprite = Util.createSprite("Images/RankScene/" + mTop.iconMedal);
            Util.showGo(iconRank.gameObject);
        }

        // Even ranks get im_bgr2 and odd ranks get im_bgr3, so rank 1 uses im_bgr3 and rank 2 uses
        // im_bgr2.
        if (mTop.rank % 2 == 0)
        {
            bgr_item.sprite = Util.createSprite("Images/Common/Background/im_bgr2");
        }
        else
        {
            bgr_item.sprite = Util.createSprite("Images/Common/Background/im_bgr3");
        }
	}

    public void OnItemClick()
    {
        if (m_HeroClickCallback != null)
        {
            m_HeroClickCallback(mPlayerId, mName);
        }
    }
	void Start () {
	}
	void Update () {
	}
}
