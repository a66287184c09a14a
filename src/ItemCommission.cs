/*
 * Row for one commission entry: InitData shows the game name, attack count and remaining gold,
 * rebuilds the reward icons and decides whether the reward strip scrolls. The cancel and receive
 * buttons hand the stored model to callbacks set by the owner.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class ItemCommission : MonoBehaviour {
    public Text nameGame;
    public Text goldRemain;
    public Text timesRemain;
    public Transform panelReward;
    public ScrollRect scrollReward;
    public OnPublicDataCallback cancleCommissionCB;
    public OnPublicDataCallback receiveGiftCB;
    public GameObject receive_btn;
    private ItemCommissionModel data;
    private List<GameObject> lstChildReward = new List<GameObject>();
    private List<RewardModel> lstRewardModel = new List<RewardModel>();
    public void InitData(ItemCommissionModel model)
    {
        data = model;
        nameGame.text = model.nameGame;
        timesRemain.text = "Lượt đã đánh: " + model.numberAttack;
        goldRemain.text = "Vàng còn lại: " + model.goldRemain;

        // The receive button appears only when the entry has rewards.
        if (data.lstReward.Count > 0)
        {
            receive_btn.SetActive(true);
        }
        else
        {
            receive_btn.SetActive(false);
        }

        // Earlier reward icons are destroyed first so repeated InitData calls do not stack
        // children.
        foreach (GameObject item in lstChildReward)
        {
            Destroy(item);
        }
        lstChildReward.Clear();
        
        lstRewardModel = RewardModel.parseListReward(data.lstReward, true);
        int count = lstRewardModel.Count;
        // Default icon width; replaced by the prefab's width when its RectTransform reports a
        // non-zero one.
        float sizeChild = 90;
        foreach (RewardModel model1 in lstRewardModel)
        {
            GameObject child = Util.createPrefabWithParent("Prefabs/Common/ItemReward", panelReward);
            RectTransform rect = child.GetComponent<RectTransform>();
            if (rect != null)
            {
                if (rect.sizeDelta.x != 0)
                {
                    sizeChild = rect.sizeDelta.x;
                }
            }
            Util.showGo(child);
            lstChildReward.Add(child);
            ItemRewardController itemController = child.GetComponent<ItemRewardController>();
            itemController.InitData(model1);
        }
        scrollReward.horizontalNormalizedPosition = 0;

        float widthScroll = scrollReward.GetComponent<RectTransform>().sizeDelta.x;
        // Estimated strip width, e.g. 4 rewards at 90 gives 360; scrolling is enabled only when
        // that exceeds the scroll view's width, and left unchanged when there are no rewards.
        float widthPanelReward = sizeChild * count;

        if (widthPanelReward > 0)
        {
            scrollReward.enabled = widthPanelReward > widthScroll;   
        }
        
    }

    /// <summary>
    /// Passes the model from the last InitData, or null if it never ran.
    /// </summary>
    public void CancleClick()
    {
        if (cancleCommissionCB != null)
            cancleCommissionCB(data);
    }
    public void ReceiveClick()
    {
        if (receiveGiftCB != null)
            receiveGiftCB(data);
    }

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
