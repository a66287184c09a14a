using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One clan spirit map entry: its name, text and what clearing it gives (souls, hero, star, cup,
/// key). A tap selects its map.
/// </summary>
public class Item_ClanSpiritInfo : MonoBehaviour
{
	[SerializeField]
	private Text m_TextName;
	[SerializeField]
	private Text m_TextContent;
	[SerializeField]
	private Text m_TextSoul;
	[SerializeField]
	private Image m_ImgHero;

	private ClanSpiritModel mModel;

	public void init(ClanSpiritModel model)
	{
		mModel = model;
		m_TextName.text = model.mapname;
		m_TextContent.text = model.content;
		m_TextSoul.text = model.num_soul + string.Empty;
		m_ImgHero.sprite = Util.getSpriteHeroHead(model.hero_id);
	}

	public void onClick()
	{
		GGHttpRequest.getInstance().selectSpiritMap(mModel.id);
	}
}
