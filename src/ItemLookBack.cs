/*
 * Renders one recovery-event row. InitData fills the texts, rebuilds the reward children and
 * enables scrolling only when they overflow. Update counts the row's own timer down.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ItemLookBack : MonoBehaviour
{
    public Text name_txt;
    public Text times_count_txt;
    public Text time_countdown_txt;
    public Text fee_txt;
    public Image icon_price;

    public Transform reward_layout;
	public ScrollRect m_ScrollRect;

    // luu lai id de fill data
    RecoveryEventModel model;
    List<GameObject> lstChildReward = new List<GameObject>();

    public void InitData(RecoveryEventModel data)
    {
        this.model = data;

        this.name_txt.text = data.nameRecovery;
        this.times_count_txt.text = "Được tìm lại: " + data.maxTimes;
        this.fee_txt.text = data.feeGold + " Tìm lại";
        this.time_countdown_txt.text = Timer.calculatingTimeDisplay(data.timeCountdown.Time, "hh/mm/ss", "", "", "");

		// calculate scollrect
		int numberOfReward = data.lstReward.Count;
		// Default cell width. It is replaced by any spawned reward's non-zero width, so the last
		// such reward decides it.
		float cellSizeX = 110;

        // clear child cu di
		foreach (GameObject itemChild in lstChildReward)
		{
			GameObject.Destroy(itemChild);
		}
		
		lstChildReward.Clear();

        // reward
        foreach (var reward in data.lstReward)
        {
            GameObject prefabReward = Util.createPrefabWithParent("Prefabs/Common/ItemReward", this.reward_layout);
			
			// calculate lai size x
			RectTransform rect = prefabReward.GetComponent<RectTransform>();
			if (rect != null)
			{
				if (rect.sizeDelta.x != 0)
					cellSizeX = rect.sizeDelta.x;
			}

			Util.showGo(prefabReward);
			// them vi tri moi
            lstChildReward.Add(prefabReward);

            ItemRewardController itemReward = prefabReward.GetComponent<ItemRewardController>();
			itemReward.InitData(reward, false);
        }

		m_ScrollRect.horizontalNormalizedPosition = 0;


		float scrollContainerSize = m_ScrollRect.GetComponent<RectTransform>().sizeDelta.x;
		float scrollChildsSize = cellSizeX * numberOfReward ;
		
		if (scrollChildsSize > 0)
		{
			// Scrolling is enabled only when the rewards are wider than the container, e.g. 4 ×
			// 110 = 440 against 400. With no rewards the total is 0 and the enabled flag is left
			// unchanged.
			m_ScrollRect.enabled = scrollChildsSize > scrollContainerSize;
		}	
    }

    public void LookBackClick()
    {
        if (model.maxTimes > 0)
        {
            // tim lai
            GGHttpRequest.Http.GetRecoveryEvent(this.model.type);
        }
        else
        {
            Toast.show("Đã hết lượt tìm lại!", 2f);
        }
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Reads model every frame, so InitData must run before the first Update. When the timer
        // reaches zero or below, it is clamped to 0 after being displayed.
        long countDown = Timer.calculatingTimePass(model.timeCountdown.TimeNow);
        if (countDown > 0)
        {
            model.timeCountdown -= countDown;
            this.time_countdown_txt.text = Timer.calculatingTimeDisplay(model.timeCountdown.Time, "hh/mm/ss", "", "", "");
            if (model.timeCountdown <= 0)
            {
                model.timeCountdown = 0;
            }
        }
    }
}
