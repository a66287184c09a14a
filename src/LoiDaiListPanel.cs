/*
 * Shows the arena ranking list, the attack fee, the player's gold and the free-attack countdown,
 * and picks one of three footer sections from the arena status. initData sets up the pooled scroll
 * view. It then fills the list from members already in the shared arena model, or asks the server
 * for the current or last list. The reply comes back through ProcessKEvent, which parses it into
 * that model and refills the list. Update counts the shared countdown down and switches the label
 * to one available attack when the countdown runs out.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class LoiDaiListPanel : GameStateListener
{
    //scrollview
    public VerticalPoolGroup scrollview;
    //label
    public Text labelFree;
    public Text labelGoldFee;
    public Text labelGoldMe;
    public GameObject reward;//nhan thuong
    public GameObject infor;//du lieu

    public GameObject inforBack;//info quay ve

    private List<object> listItem = new List<object>();

    /// <summary>
    /// Registers the scroll view's per-row callbacks. The player's own row gets prefab 1 and a
    /// taller 588x201 cell, and every other row gets prefab 0 and 588x142. This runs on every
    /// initData, so the callbacks are registered again each time.
    /// </summary>
    private void initPool()
    {
        this.scrollview.howToUseCellData(delegate(GameObject go, object data)
        {
            ItemRankLoiDai script = go.GetComponent<ItemRankLoiDai>();
            script.initData((melrano.KingdomMember)data);
        });

        this.scrollview.howToUseCellPrefab(delegate(int index) {
            melrano.KingdomMember model = (melrano.KingdomMember)scrollview.getCellData(index);
            // The prefab and size callbacks use the same userId test, so the own-row prefab always
            // gets the matching taller size.
            if (model.userId == UserModel.getInstance().baseInfo.id)
            {
                return scrollview.getCellPrefab(1);
            }
            else
            {
                return scrollview.getCellPrefab(0);
            }
        });
        this.scrollview.howToUseCellSize(delegate(int index)
        {
            melrano.KingdomMember model = (melrano.KingdomMember)scrollview.getCellData(index);
            if (model.userId == UserModel.getInstance().baseInfo.id)
            {
                return new Vector2(588, 201);
            }
            return new Vector2(588, 142);
        });
    }

    public void initData()
    {
        initPool();
        labelGoldFee.text = string.Empty + UserModel.getInstance().miniLoiDai.feeAtk + " /lượt.";
        labelGoldMe.text = string.Empty + UserModel.getInstance().baseInfo.gold;
        if (UserModel.getInstance().miniLoiDai.countDown > 0)
        {
            labelFree.text = "Chờ lượt đánh: " + UIText.StringColor(Timer.calculatingTimeDisplay(UserModel.getInstance().miniLoiDai.countDown.Time, "hh/mm/ss"), "#ffff00");
            if (UserModel.getInstance().miniLoiDai.countDown <= 0)
            {
                labelFree.text = "Lượt đánh: " + UIText.StringColor("1", "#ffff00");
                UserModel.getInstance().miniLoiDai.countDown = 0;
            }
        }
        else
        {
            labelFree.text = "Lượt đánh: " + UIText.StringColor("1", "#ffff00");
        }

        // When no members are cached, the request depends on status: STATUS_PLAYING fetches the
        // live list and any other status fetches the last finished list.
        if (UserModel.getInstance().miniLoiDai.listMember.Count == 0)
        {
            if (UserModel.getInstance().miniLoiDai.status == MiniLoiDai.STATUS_PLAYING)
            {
                GGHttpRequest.getInstance().loiDaiList();
            }
            else
            {
                GGHttpRequest.getInstance().loiDaiListLast();
            }
        }
        else
        {
            fillItem();
        }

        // showResult is a one-shot flag: the points toast appears once, and later calls skip it
        // while the flag stays true.
        if (!UserModel.getInstance().miniLoiDai.showResult)
        {
            UserModel.getInstance().miniLoiDai.showResult = true;
            Toast.show("Bạn giành được " + UserModel.getInstance().miniLoiDai.addPoint + " điểm lôi đài", 1.5f);
        }

        // Exactly one of reward, infor and inforBack is active: reward for STATUS_REWARD,
        // inforBack for STATUS_PLAYING_LAST, and infor for every other status.
        if (UserModel.getInstance().miniLoiDai.status == MiniLoiDai.STATUS_REWARD)
        {
            reward.SetActive(true);
            infor.SetActive(false);
            inforBack.SetActive(false);
        }
        else if (UserModel.getInstance().miniLoiDai.status == MiniLoiDai.STATUS_PLAYING_LAST)
        {
            inforBack.SetActive(true);
            reward.SetActive(false);
            infor.SetActive(false);
        }
        else
        {
            reward.SetActive(false);
            infor.SetActive(true);
            inforBack.SetActive(false);
        }

    }

    public void fillItem()
    {
        listItem.Clear();
        listItem.AddRange(UserModel.getInstance().miniLoiDai.listMember.OfType<object>().ToList());
        this.scrollview.setAdapter(listItem, true);
        // Scrolls to the player's own row. FindIndex gives -1 when the player is absent, and that
        // value is passed to scrollTo unchanged.
        this.scrollview.scrollTo(UserModel.getInstance().miniLoiDai.listMember.FindIndex(item =>item.userId==UserModel.getInstance().baseInfo.id));
    }


    public void updateListClick()
    {
        GGHttpRequest.getInstance().loiDaiList();
    }

    public void rewardClick()
    {
        GGHttpRequest.getInstance().loiDaiReward();
    }

    public override void ProcessKEvent(int eventId, byte[] data)
    {
        base.ProcessKEvent(eventId, data);
        // Both list replies are parsed into the shared model before fillItem reads from it.
        if (eventId == XConstant.LOIDAI_LIST|| eventId== XConstant.LOIDAI_LIST_LAST)
        {
            CommonJsonParse.parseListLoiDai(data);
            fillItem();
        }
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (UserModel.getInstance().miniLoiDai.countDown > 0)
        {
            // Only a positive elapsed amount lowers the countdown and redraws the label. Once the
            // countdown reaches zero or below, it is clamped to 0 and the label shows one attack.
            var d = Timer.calculatingTimePass(UserModel.getInstance().miniLoiDai.countDown.TimeNow);
            if (d > 0)
            {
                UserModel.getInstance().miniLoiDai.countDown -= d;
                labelFree.text = "Chờ lượt đánh: " + UIText.StringColor(Timer.calculatingTimeDisplay(UserModel.getInstance().miniLoiDai.countDown.Time, "hh/mm/ss"), "#ffff00");
                if (UserModel.getInstance().miniLoiDai.countDown <= 0)
                {
                    labelFree.text = "Lượt đánh: " + UIText.StringColor("1", "#ffff00");
                    UserModel.getInstance().miniLoiDai.countDown = 0;
                }
            }
        }
    }
}
