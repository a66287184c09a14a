/*
 * Builds the arena schedule screen. The action button's caption and the hint's visibility follow
 * the arena status. The time list is rebuilt with one item per event hour, and the item at
 * eventIndex is marked selected. buttonClick uses the same status to send a join, last-result or
 * live-list request.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoiDaiTimePanel : MonoBehaviour {

    public Transform scrollviewTime;
    public Text labelHint;
    public Text labelButton;

    public void initData()
    {
        // Any status other than these four leaves the caption and hint as they were.
        if(UserModel.getInstance().miniLoiDai.status == MiniLoiDai.STATUS_NONE)
        {
            labelButton.text = "Kết quả lần trước";
            labelHint.gameObject.SetActive(false);
        } else if (UserModel.getInstance().miniLoiDai.status == MiniLoiDai.STATUS_REWARD)
        {
            labelButton.text = "Kết quả lần trước";
            labelHint.gameObject.SetActive(true);
        } else if (UserModel.getInstance().miniLoiDai.status == MiniLoiDai.STATUS_REGISTER)
        {
            labelButton.text = "Tham Gia";
            labelHint.gameObject.SetActive(false);
        }
        else if (UserModel.getInstance().miniLoiDai.status == MiniLoiDai.STATUS_PLAYING)
        {
            labelButton.text = "Lôi đài";
            labelHint.gameObject.SetActive(false);
        }

        // Old items are destroyed so repeated calls do not stack entries. Unity's Destroy takes
        // effect at the end of the frame, so this index loop still reaches every child.
        for (int i = 0; i < scrollviewTime.transform.childCount; i++)
        {
            Destroy(scrollviewTime.transform.GetChild(i).gameObject);
        }
        Object item = Util.createPrefab("Prefabs/Scene/Battleground/LoiDai/ItemTimeLoiDai");
        for (int i = 0; i < UserModel.getInstance().miniLoiDai.eventHour.Count; i++)
        {
            GameObject go = Instantiate((item)) as GameObject;
            go.transform.SetParent(scrollviewTime);
            // The scale is reset after reparenting so the item is not resized by the parent's
            // scale.
            go.transform.localScale = Vector2.one;
            var isSelected = i == UserModel.getInstance().miniLoiDai.eventIndex;
            go.GetComponent<ItemTimeLoiDai>().initData(UserModel.getInstance().miniLoiDai.eventHour[i],
                isSelected);
        }
    }

    public void buttonClick()
    {
        if (UserModel.getInstance().miniLoiDai.status == MiniLoiDai.STATUS_REGISTER)
        {
            GGHttpRequest.getInstance().loiDaiJoin();
        }else if (UserModel.getInstance().miniLoiDai.status == MiniLoiDai.STATUS_NONE || UserModel.getInstance().miniLoiDai.status== MiniLoiDai.STATUS_REWARD)
        {
            GGHttpRequest.getInstance().loiDaiListLast();
        }
        else
        {
            // Every other status, including STATUS_PLAYING, requests the live list.
            GGHttpRequest.getInstance().loiDaiList();
        }
    }

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
