using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One mission of the clan spirit map; a done mission shows its done mark. A tap passes the
/// mission id to missionCB.
/// </summary>
public class MissionSpiritItem : MonoBehaviour
{
	[SerializeField]
	private Text m_TextName;
	[SerializeField]
	private GameObject m_GoDone;

	private int idItem;
	private string nameItem;
	public OnPublicDataCallback missionCB;

	public void Init(int id, string name, bool isFullFill)
	{
		idItem = id;
		nameItem = name;
		m_TextName.text = name;
		m_GoDone.SetActive(isFullFill);
	}

	public int getIdItem()
	{
		return idItem;
	}

	public string getNameItem()
	{
		return nameItem;
	}

	public void onClick()
	{
		if (missionCB != null) {
			missionCB(idItem);
		}
	}
}
