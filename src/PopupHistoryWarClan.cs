using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using melrano;

/// <summary>
/// The clan's past wars, one row each: the two clans in aString and the result (1 won) in aLong.
/// ClanScene keeps the popup and calls InitPopup again, so closing only hides it.
/// </summary>
public class PopupHistoryWarClan : GameStateListener
{
	[SerializeField]
	private VerticalPoolGroup m_VPool;

	private bool isInitPool;

	public void InitPopup()
	{
		if (!isInitPool) {
			isInitPool = true;
			m_VPool.howToUseCellData(delegate (GameObject go, object data) {
				CommonVector cv = (CommonVector)data;
				string result = cv.aLong[0] == 1 ? UIText.StringColor("Thắng", "#d2d200") : UIText.StringColor("Thua", "#cd0000");
				go.GetComponentInChildren<Text>().text = cv.aString[0] + " - " + cv.aString[1] + ": " + result;
			});
		}
		GGHttpRequest.getInstance().getDaichienWarLog(UserModel.getInstance().userClan.clanId);
	}

	public void onClose()
	{
		Util.hideGo(gameObject);
	}

	public override void ProcessKEvent(int eventId, byte[] data)
	{
		base.ProcessKEvent(eventId, data);
		if (eventId == XConstant.DAICHIEN_WAR_LOG) {
			ListCommonVector list = GGHttpRequest.parse<ListCommonVector>(data);
			if (list.aVector.Count == 0) {
				Toast.show("Chưa có trận đánh nào diễn ra", 1.5f);
			}
			m_VPool.setAdapter(list.aVector.ConvertAll<object>(v => v), true);
		}
	}

	public static GameObject ShowYourself()
	{
		GameObject go = Util.createPrefabWithParent("Prefabs/ClanScene/PopupHistoryWarClan", Util.CanvasPopupPanel);
		go.GetComponent<PopupHistoryWarClan>().InitPopup();
		return go;
	}
}
