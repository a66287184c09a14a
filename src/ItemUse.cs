using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One entry of the bag: an item, stone, horse, scroll or skin. A tap opens its view
/// (PopupItemView), whose use buttons pass it to onClick and onClickX10; items that are used by
/// count (ItemUseModel) also get the use-ten button.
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
		SkinModel skin = item as SkinModel;
		if (itemUse != null) {
			m_ImgIcon.sprite = Util.createSpriteItemUse(itemUse.resKey);
			m_TextCount.text = "x" + itemUse.count;
			m_BtnX10.SetActive(itemUse.count > 1);
		} else if (skin != null) {
			// A skin declares its own name; only a costume piece has a count.
			m_TextName.text = skin.name;
			m_TextCount.text = skin.creatorType == Creator.SKIN_HERO ? "x" + skin.number : string.Empty;
			m_BtnX10.SetActive(false);
		} else {
			m_TextCount.text = string.Empty;
			m_BtnX10.SetActive(false);
		}
	}

	public void onUseClick()
	{
		ItemUseModel itemUse = mItem as ItemUseModel;
		PopupItemView.ShowYourself(mItem, true, itemUse != null ? itemUse.count : -1, onClick, onClickX10);
	}

	public void onUseX10Click()
	{
		if (onClickX10 != null) {
			onClickX10(mItem);
		}
	}
}
