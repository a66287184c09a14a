using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One hidden-stat slot of an item. An empty slot offers to identify it (level 1); a filled one
/// shows its stat and level and offers the next level or a reset.
/// </summary>
public class GiamDinhBox : MonoBehaviour
{
	[SerializeField]
	private Text m_TextDesc;
	[SerializeField]
	private Text m_TextLevel;
	[SerializeField]
	private GameObject m_BtnReset;

	[HideInInspector]
	public int m_BoxIndex;

	private int mHeroId;
	private int mItemId;
	private IdentityInfo mInfo;

	public void SetIdentityInfo(int heroId, int itemId, IdentityInfo info)
	{
		mHeroId = heroId;
		mItemId = itemId;
		mInfo = info;
		if (info == null) {
			m_TextDesc.text = "Chưa giám định";
			m_TextLevel.text = string.Empty;
			m_BtnReset.SetActive(false);
		} else {
			m_TextDesc.text = info.mDesc;
			m_TextLevel.text = "Cấp " + info.mLevel;
			m_BtnReset.SetActive(true);
		}
	}

	public void OnButtonUpgradeClick()
	{
		int level = mInfo == null ? 1 : mInfo.mLevel + 1;
		GGHttpRequest.getInstance().giamDinhUpgradeItem(mItemId, m_BoxIndex, level, mHeroId);
	}

	public void OnButtonResetClick()
	{
		GGHttpRequest.getInstance().giamDinhResetItem(mItemId, m_BoxIndex, mHeroId);
	}
}
