/*
 * Renders one medal cell. InitItem hides every status element, then shows either the remaining
 * time (status 1) or the unlock description (status 0), and marks the medal the player is wearing.
 * ItemClick hands the model to the optional callback.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemMedal : MonoBehaviour
{
    public Image iconMedal;
    public Text stt_desc;
    public Text stt_countdown;
    public GameObject stt_used;

    OnPublicDataCallback onClickCallback;
    MedalModel model;

    public void InitItem(MedalModel data, OnPublicDataCallback callback = null)
    {
        onClickCallback = callback;
        model = data;

        Util.hideGo(stt_used);
        Util.hideGo(stt_desc.gameObject);
        Util.hideGo(stt_countdown.transform.parent.gameObject);

        iconMedal.sprite = Util.createSpriteMedal(data.idMedal);
        // A countdown of -1 shows "permanent", 0 shows "expired", and any other value is formatted
        // as time. A status other than 0 or 1 shows neither element.
        if (data.status == 1)
        {
            Util.showGo(stt_countdown.transform.parent.gameObject);
            if (data.countdown == -1)
            {
                stt_countdown.text = "Vĩnh viễn";
            }
            else if (data.countdown == 0)
            {
            	stt_countdown.text = "Hết hạn";
            }
            else
            {
                // hien thi thoi gian
                stt_countdown.text = Timer.calculatingTimeDisplay(data.countdown, "hh/mm/ss", "", "", "");
            }
            
        }
        else if (data.status == 0)
        {
            // hien thi dieu kien
            stt_desc.text = data.descMedal;
            Util.showGo(stt_desc.gameObject);
        }

        if (data.idMedal == UserModel.getInstance().baseInfo.idMedal)
        {
            Util.showGo(stt_used);
        }

    }

    public void ItemClick()
    {
        if (onClickCallback != null)
        {
            onClickCallback(this.model);
        }
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
