/*
 * Start binds the pool so that each row shows a skill and, when tapped, upgrades it for the
 * current tab; it then plays the show tween and requests the skill status. Switching tabs stores
 * the tab id and requests the status again. Upgrade and reset replies both request the status
 * again, so the list refreshes after each change. Reset first asks for the fee; the fee reply
 * shows a confirmation, and the reset for the tab is sent only if it is accepted.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using melrano;

/// <summary>
/// Clan skills of one hero class (the tab): each row is a skill with its level and upgrade cost
/// (aLong: id, level, cost per skill; aString: names). A row upgrades its skill; the reset button
/// asks the fee first and then resets the tab's skills.
/// </summary>
public class PopupSkillClan : GameStateListener
{
	private class SkillRow
	{
		public int id;
		public int level;
		public long cost;
		public string name;
	}

	[SerializeField]
	private VerticalPoolGroup m_VPool;

	/// <summary>
	/// Starts at tab 1 until onTabClick changes it.
	/// </summary>
	private int mIdTab = 1;

	void Start()
	{
		m_VPool.howToUseCellData(delegate (GameObject go, object data) {
			SkillRow skill = (SkillRow)data;
			go.GetComponentInChildren<Text>().text = skill.name + " - Cấp " + skill.level + " - " + Util.FormatThreeDot(skill.cost);
			Button button = go.GetComponent<Button>();
			button.onClick.RemoveAllListeners();
			button.onClick.AddListener(() => {
				// mIdTab is read when the row is tapped, not when it is bound, so a tab switch
				// also affects rows already on screen.
				GGHttpRequest.getInstance().ClanSkillUpgrade(mIdTab, skill.id);
			});
		});
		gameObject.GetComponent<TweenPopup>().onShow();
		GGHttpRequest.getInstance().GetStatusClanSkill();
	}

	public void onTabClick(int idTab)
	{
		mIdTab = idTab;
		GGHttpRequest.getInstance().GetStatusClanSkill();
	}

	public void onResetClick()
	{
		GGHttpRequest.getInstance().GetFeeResetClanSkill(mIdTab);
	}

	public void onClose()
	{
		gameObject.GetComponent<TweenPopup>().onHide((object data) => { Destroy(gameObject); });
	}

	public override void ProcessKEvent(int eventId, byte[] data)
	{
		base.ProcessKEvent(eventId, data);
		if (eventId == XConstant.CLAN_SKILL_STATUS) {
			CommonVector cv = GGHttpRequest.parse<CommonVector>(data);
			List<object> adapter = new List<object>();
			// The number of names sets the row count; skill i reads aLong at 3i, 3i+1 and 3i+2, so
			// skill 2 reads indices 6, 7 and 8.
			for (int i = 0; i < cv.aString.Count; i++) {
				SkillRow skill = new SkillRow();
				skill.id = (int)cv.aLong[i * 3];
				skill.level = (int)cv.aLong[i * 3 + 1];
				skill.cost = cv.aLong[i * 3 + 2];
				skill.name = cv.aString[i];
				adapter.Add(skill);
			}
			m_VPool.setAdapter(adapter, false);
		} else if (eventId == XConstant.CLAN_SKILL_UPGRADE || eventId == XConstant.CLAN_SKILL_RESET) {
			GGHttpRequest.getInstance().GetStatusClanSkill();
		} else if (eventId == XConstant.CLAN_SKILL_FEE_RESET) {
			CommonVector cv = GGHttpRequest.parse<CommonVector>(data);
			// The fee is aLong[0] of the reply and is shown in yellow.
			PopupConfirm.showYourSelf("Bạn muốn đặt lại kỹ năng với " + UIText.StringColor(cv.aLong[0] + " vàng", "yellow") + "?", "Đồng ý", "Hủy", (obj) => {
				GGHttpRequest.getInstance().ResetClanSkill(mIdTab);
			});
		}
	}

	public static GameObject ShowYourself()
	{
		return Util.createPrefabWithParent("Prefabs/ClanScene/PopupSkillClan", Util.CanvasPopupPanel);
	}
}
