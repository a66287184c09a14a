/*
 * Popup for renaming the player. onOkay asks for confirmation when the input is not empty, and
 * sendData then sends the new name and redraws the item list. The CHANGE_NAME reply sets the
 * rename item's count and the stored screen name, redraws the list if that scene exists, and hides
 * the popup with its tween.
 */
using UnityEngine;
using weldarel;
using UnityEngine.UI;
using melrano;

public class PopupChangeName : GameStateListener
{
	public InputField inputUI;
	string newScreenName = string.Empty;
	string oldScreenName = string.Empty;
	public void onOkay()
	{
		newScreenName = inputUI.text;
		oldScreenName = UserModel.getInstance().baseInfo.screenname;

		// An empty input only shows a toast; the request is sent only from the confirm callback.
		if (!newScreenName.Equals(string.Empty)
			&&(newScreenName != null)) {

			PopupConfirm.showYourSelf("Bạn có chắc muốn đổi tên từ <color='#ffff00'>" + oldScreenName + "</color> sang <color='#ffff00'>" + newScreenName+"</color> không?",
			 "Đổi tên", "Hủy", delegate (object a)
			 {
				 sendData();
			 }, null,
			 null, null);
		}
		else
		{
			Toast.show("Bạn phải nhập tên mới!", 1.5f);
		}


	}

	public void sendData()
	{
		GGHttpRequest.getInstance().change_name(newScreenName);
		FindObjectOfType<ItemUseScene>().fillData(true);
	}

	public void onCancel()
	{
		GetComponent<TweenPopup>().onHide(null, null);
	}

	public override void ProcessKEvent(int actionId, byte[] data)
	{
		base.ProcessKEvent(actionId, data);

		if (actionId == XConstant.CHANGE_NAME)
		{

			var t = GGHttpRequest.parse<CommonVector>(data);
			// new name change
			UserModel.getInstance().getItemUse((int) t.aLong[0]).count = (int)t.aLong[1];
			UserModel.getInstance().baseInfo.screenname = t.aString[0];

			var itemUseScene = FindObjectOfType<ItemUseScene>();

			if (itemUseScene != null)
			{
				itemUseScene.fillData(true);
			}

			Toast.show("Đổi tên thành công!", 1.5f);

			onCancel();
		}
	}

	// Use this for initialization
	void Start()
	{
		GetComponent<TweenPopup>().onShow(null, null);
	}

	// Update is called once per frame
	void Update()
	{

	}

	public static void showYourSelf()
	{

		Util.createPrefabWithParent("Prefabs/ItemUseScene/Popup_ChangeName", Util.CanvasPopupPanel);
	}
}
