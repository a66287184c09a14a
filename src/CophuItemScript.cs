using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One amulet material of the amulet maker: icon, owned count and a highlight when chosen. A tap
/// on the entry reports its id to onAllClickCallback, its make button to onItemClickCallback.
/// </summary>
public class CophuItemScript : MonoBehaviour
{
	[SerializeField]
	private Image m_ImgIcon;
	[SerializeField]
	private Text m_TextCount;
	[SerializeField]
	private GameObject m_GoSelected;

	private int idItem;
	public OnPublicDataCallback onAllClickCallback;
	public OnPublicDataCallback onItemClickCallback;

	public void fillData(int id, int count, bool isSelected)
	{
		idItem = id;
		m_ImgIcon.sprite = Util.createSpriteItemUse(id);
		m_TextCount.text = count + string.Empty;
		updateData(isSelected);
	}

	public void updateData(bool isSelected)
	{
		m_GoSelected.SetActive(isSelected);
	}

	public void onAllClick()
	{
		if (onAllClickCallback != null) {
			onAllClickCallback(idItem);
		}
	}

	public void onItemClick()
	{
		if (onItemClickCallback != null) {
			onItemClickCallback(idItem);
		}
	}
}
