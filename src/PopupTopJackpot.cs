/*
 * Shows the jackpot winners popup. showYourself builds the prefab under the popup canvas and
 * passes the list and an already formatted jackpot string to fillData. fillData sets the label,
 * makes each pooled row draw itself through TopJackpotItem, loads the list and plays the show
 * tween. onClose hides with a tween and then destroys the object.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Jackpot winners list under the current jackpot amount.
/// </summary>
public class PopupTopJackpot : MonoBehaviour
{
	[SerializeField]
	private VerticalPoolGroup m_VPool;
	[SerializeField]
	private Text m_TextJackpot;

	private void fillData(List<TopJackModel> lstTop, string strJackpot)
	{
		m_TextJackpot.text = strJackpot;
		m_VPool.howToUseCellData(delegate (GameObject go, object data) {
			go.GetComponent<TopJackpotItem>().initData((TopJackModel)data);
		});
		m_VPool.setAdapter(lstTop.ConvertAll<object>(t => t), true);
		gameObject.GetComponent<TweenPopup>().onShow();
	}

	public void onClose()
	{
		gameObject.GetComponent<TweenPopup>().onHide((object data) => { Destroy(gameObject); });
	}

	public static void showYourself(List<TopJackModel> lstTop, string strJackpot)
	{
		GameObject go = Util.createPrefabWithParent("Prefabs/Scene/MiniGame/PopupTopJackpot", Util.CanvasPopupPanel);
		go.GetComponent<PopupTopJackpot>().fillData(lstTop, strJackpot);
	}
}
