using System.Collections.Generic;
using UnityEngine;
using melrano;

/// <summary>
/// Ranked list of what each clan member gave to the spirit map: a name in aString and the amount
/// at the same index in aLong.
/// </summary>
public class PopupClanContributeInfo : MonoBehaviour
{
	[SerializeField]
	private VerticalPoolGroup m_VPool;

	private void fillData(CommonVector cv)
	{
		m_VPool.howToUseCellData(delegate (GameObject go, object data) {
			ItemContributeModel model = (ItemContributeModel)data;
			go.GetComponent<ItemContribute>().InitData(m_VPool.getIndex(data), model.name, model.numbContribute, 0);
		});
		List<object> adapter = new List<object>();
		for (int i = 0; i < cv.aString.Count && i < cv.aLong.Count; i++) {
			ItemContributeModel model = new ItemContributeModel();
			model.name = cv.aString[i];
			model.numbContribute = cv.aLong[i] + string.Empty;
			adapter.Add(model);
		}
		m_VPool.setAdapter(adapter, true);
		gameObject.GetComponent<TweenPopup>().onShow();
	}

	public void onClose()
	{
		gameObject.GetComponent<TweenPopup>().onHide((object data) => { Destroy(gameObject); });
	}

	public static void showYourself(CommonVector cv)
	{
		GameObject go = Util.createPrefabWithParent("Prefabs/ClanScene/PopupClanContributeInfo", Util.CanvasPopupPanel);
		go.GetComponent<PopupClanContributeInfo>().fillData(cv);
	}
}
