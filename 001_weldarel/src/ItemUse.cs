using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One entry of the bag: an item, stone, horse, scroll or skin. The use button passes it to
/// onClick; items that are used by count (ItemUseModel) also get the use-ten button.
/// </summary>
public class ItemUse : MonoBehaviour
{
	[SerializeField]
	private Image m_ImgIcon;
	[SerializeField]
	private Text m_TextName;
	[SerializeField]
	private Text m_TextCount;
	[SerializeField]
	private GameObject m_BtnX10;

	[HideInInspector]
	public Creator mItem;
	public OnPublicDataCallback onClick;
	public OnPublicDataCallback onClickX10;

	public void initData(Creator item)
	{
		mItem = item;
		m_TextName.text = item.name;
		ItemUseModel itemUse = item as ItemUseModel;
		if (itemUse != null) {
			m_ImgIcon.sprite = Util.createSpriteItemUse(itemUse.resKey);
			m_TextCount.text = "x" + itemUse.count;
			m_BtnX10.SetActive(itemUse.count > 1);
		} else {
			m_TextCount.text = string.Empty;
			m_BtnX10.SetActive(false);
		}
	}

	public void onUseClick()
	{
		if (onClick != null) {
			onClick(mItem);
		}
	}

	public void onUseX10Click()
	{
		if (onClickX10 != null) {
			onClickX10(mItem);
		}
	}
}
