/*
 * Shows a tabbed guide popup. Start plays the show tween, loads four help texts and opens tab 0.
 * buttonTabClick clamps the requested tab to the range of toggles, switches the matching toggle on
 * and the others off, and shows that tab's text if one exists. ShowYourSelf only instantiates the
 * prefab under the popup canvas.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class PopupGuideClanChien : MonoBehaviour {
	/// <summary>
	/// Help texts indexed by tab id. The list is filled in Start, so a tab click before Start finds
	/// it empty and leaves the text unchanged.
	/// </summary>
	private List<string> m_LstHelpContent = new List<string>();

	[SerializeField]
	private Text m_TextContent;
	[SerializeField]
	private List<GameObject> m_LstGoToggle;

	void Start() {
		gameObject.GetComponent<TweenPopup> ().onShow (null, null);
		m_LstHelpContent.Add("Liên minh chiến sẽ diễn ra trong 2 ngày, bên nào dành được nhiều cờ hơn là thắng.\n\nKhi tấn công căn cứ địch, bạn sẽ dành được cờ. Số cờ được tính theo % số tướng bạn tiêu diệt được.\n\nTiêu diệt 1/6 tướng, bạn được 0 cờ \nTiêu diệt 2/6 tướng, bạn được 1 cờ \n\n...\nTiêu diện 6/6 tướng bạn được 3 cờ");
		m_LstHelpContent.Add("Trong ngày chuẩn bị, bang chủ có thể chọn thành viên tham chiến. Khi được tham chiến bạn có thể sắp xếp đội hình đánh liên minh chiến (đội hình này khác với đội hình bạn đang dùng).\n\nMỗi thành viên tham gia được cấp cho 1 lính ở level 1. Các thành viên có thể dùng bạc để nâng cấp lính cho nhau.\n\nBạn cũng có thể thăm dò thông tin đội hình đối phương và bàn bạc trước kế hoạch tác chiến");
		m_LstHelpContent.Add("Trong ngày chiến tranh, mỗi thành viên được tấn công 2 lần. Chỉ lần tấn công gây thiệt hại nặng nhất được tính.\n\nVí dụ bạn tấn công căn cứ A được 1 cờ, nhưng thành viên khác trong liên minh tấn công được 2 cờ thì số cờ tính cho liên minh của bạn là 2.\n\nChiến thuật là yếu tố quyết định thắng thua của một trận chiến liên minh chứ không phải là sức mạnh");
		m_LstHelpContent.Add("Với liên minh chiến thắng:\n\n- Mỗi thành viên sẽ nhận được toàn bộ quà mà mỗi căn cứ mà họ tấn công. \n- Ngoài ra khi kết thúc liên minh chiến, bang chủ sẽ được nhận được nhiều quà từ trận chiến. Bang chủ có thể tặng quà  này cho các thành viên trong bang.\n\nTại Liên Minh, Chọn Thông tin -> Chọn thành viên cần trao thưởng -> Chọn phần thưởng để trao");

		// Tab 0 is selected only after the texts are added, so its page shows at once.
		buttonTabClick(0);
	}

	public void buttonCloseClick() {
		Destroy(gameObject);
	}

	public void buttonTabClick(int tabId) {
		// The tab id is clamped to the toggles. With 4 toggles, -2 becomes 0 and 7 becomes 3.
		if (tabId < 0) {
			tabId = 0;
		}
		if (tabId > m_LstGoToggle.Count - 1) {
			tabId = m_LstGoToggle.Count - 1;
		}
		for (int i = 0; i < m_LstGoToggle.Count; i++) {
			GameObject go = m_LstGoToggle[i];
			ToggleScript toogleScript = go.GetComponent<ToggleScript>();
			if (tabId == i) {
				toogleScript.SetOn();
			}
			else {
				toogleScript.SetOff();
			}
		}

		// content
		if (tabId < m_LstHelpContent.Count) {
			m_TextContent.text = m_LstHelpContent[tabId];
		}
	}

	/// <summary>
	/// Returns nothing, so the caller has no handle to the popup.
	/// </summary>
	static public void ShowYourSelf () {
		GameObject go = Instantiate (Util.createPrefab ("Prefabs/ClanChien/PopupGuideClanChien")) as GameObject;
		go.transform.SetParent (Util.CanvasPopupPanel);
	}
}
