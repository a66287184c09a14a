/*
 * Lists the player's commissions. Start binds each pooled row to an ItemCommission with cancel and
 * receive-gift callbacks, then requests the status from the server. The GET_STATUS_COMMISSION
 * response rebuilds both the list of available games and the list of active commissions. The
 * cancel and receive actions send HTTP requests, and their responses show the returned rewards in
 * PopupGif. AddClick opens the game chooser with the available games.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using melrano;
using System.Linq;

public class PopupCommission : GameStateListener
{
    public VerticalPoolGroup gridPool;
    public PanelChooseGameCommission panelChooseGame;

    /// <summary>
    /// Game id of the row last acted on.
    /// </summary>
    private int currGameIdProcess;

    /// <summary>
    /// Available games, passed to the chooser panel by AddClick.
    /// </summary>
    List<CommissionModel> lstCommission = new List<CommissionModel>();
    /// <summary>
    /// Active commissions, shown in the grid.
    /// </summary>
    List<ItemCommissionModel> lstItemCommission = new List<ItemCommissionModel>();
    
	void Start () {
        gridPool.howToUseCellData((GameObject go, object data) =>
        {
            ItemCommission item = go.GetComponent<ItemCommission>();
            item.InitData((ItemCommissionModel)data);
            item.cancleCommissionCB = ItemCommissionCancleCB;
            item.receiveGiftCB = ItemCommissionReceiveGiftCB;
        });

        GGHttpRequest.Http.GetStatusCommission();
    }

    void Test()
    {
        for(int i=0;i<=5; i++)
        {
            ItemCommissionModel item = new ItemCommissionModel();
            CommissionModel c = new CommissionModel();

            item.nameGame = "tesst " + (i + 1);
            item.gameId = i;
            item.numberAttack = 1;
            item.goldRemain = 100;
            item.lstReward = new List<long>() { 1, 2, 3, 4, 5, 6, 7, 8, 9 };

            c.nameGame = "tesst " + (i + 1);
            c.gameId = i;
            c.goldPerAttack = 1;
            lstCommission.Add(c);
            lstItemCommission.Add(item);
        }

        gridPool.setAdapter(lstItemCommission.OfType<object>().ToList());
    }

    public void ItemCommissionCancleCB(object dataObj)
    {
        ItemCommissionModel model = (ItemCommissionModel)dataObj;

        currGameIdProcess = model.gameId;

        Debug.Log("Cancle");
        // Cancelling is offered only when no reward is pending. The request is bound to the second
        // button, while the first button just closes.
        if (model.lstReward.Count <= 0)
        {
            PopupConfirm.showYourSelf("Bạn muốn hủy ủy thác?\nLượng vàng còn lại sẽ được hoàn trả."
                , "Không", "Có", null, null, (object a) => {
                    GGHttpRequest.Http.CancleCommission(model.gameId);
                });
        }
        else
        {
            PopupConfirm.showYourSelf("Bạn cần nhận phần thưởng trước khi hủy ủy thác.", "Đóng");
        }  
    }

    public void ItemCommissionReceiveGiftCB(object dataObj)
    {
        ItemCommissionModel model = (ItemCommissionModel)dataObj;

        currGameIdProcess = model.gameId;

        Debug.Log("Receive");  
        GGHttpRequest.Http.ReceivedGiftCommission(model.gameId);
    }

    public void AddClick()
    {
        
        // Uses Unity's object truth check, so an unassigned or destroyed panel does nothing.
        if (panelChooseGame)
        {
            panelChooseGame.gameObject.SetActive(true);
            panelChooseGame.Init(lstCommission);
        }
    }

	public void CloseClick(){
		gameObject.GetComponent<TweenPopup>().onHide();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public override void ProcessKEvent(int eventId, byte[] data)
    {
        base.ProcessKEvent(eventId, data);
        if(eventId == XConstant.GET_STATUS_COMMISSION)
        {
            var commissions = GGHttpRequest.parse<ListCommonVector>(data);
            // An empty response leaves the current lists and grid unchanged.
            if (commissions.aVector.Count > 0)
            {
                lstCommission.Clear();
                lstItemCommission.Clear();

                // Vector 0 describes the available games. aLong holds id and goldPerAttack pairs,
                // and aString holds name and help pairs, so aLong [3,10,7,20] with four strings
                // yields games 3 and 7.
                var gameNames = commissions.aVector[0];
                int nameIndex = 0;
                for(var i = 0; i < gameNames.aLong.Count; i++)
                {
                    CommissionModel mode = new CommissionModel();
                    // i is also advanced inside the loop body, so each iteration consumes two
                    // longs.
                    mode.gameId = (int)gameNames.aLong[i++];
                    mode.goldPerAttack = (int)gameNames.aLong[i];
                    mode.nameGame = gameNames.aString[nameIndex++];
					mode.helpGame = gameNames.aString[nameIndex++];
                    lstCommission.Add(mode);
                }

                if (commissions.aVector.Count > 1)
                {
                    // Each later vector is one active commission: gameId, numberAttack and
                    // goldRemain, then reward values. The first three are removed and the rest
                    // becomes lstReward, so [3,2,50,11,12] gives rewards [11,12].
                    for(var i =1; i < commissions.aVector.Count; i++)
                    {
                        var item = commissions.aVector[i];
                        ItemCommissionModel model = new ItemCommissionModel();
                        model.gameId = (int)item.aLong[0];
                        model.numberAttack = (int)item.aLong[1];
                        model.goldRemain = (int)item.aLong[2];
                        item.aLong.RemoveRange(0, 3);
                        model.lstReward = item.aLong;

                        // The name is that of the available game with the same gameId.
                        model.nameGame = lstCommission.Find(c => c.gameId == model.gameId).nameGame;

                        lstItemCommission.Add(model);
                    }
                }

                gridPool.setAdapter(lstItemCommission.OfType<object>().ToList());
            }

        }
        else if(eventId == XConstant.ADD_COMMISSION)
        {
            var data_ = GGHttpRequest.parse<CommonVector>(data);

            List<RewardModel> lstReward = RewardModel.parseListReward(data_.aLong);

        }
        else if(eventId == XConstant.CANCLE_COMMISSION)
        {
            // Cancel and receive responses both carry reward values, which are parsed and shown in
            // PopupGif.
            CommonVector commonvector = GGHttpRequest.parse<CommonVector>(data);
            List<RewardModel> rewards = RewardModel.parseListReward(commonvector.aLong);
            PopupGif.ShowYourself(rewards);
        }
        else if(eventId == XConstant.RECEIVED_GIFT_COMMISSION)
        {
            CommonVector commonvector = GGHttpRequest.parse<CommonVector>(data);
            List<RewardModel> rewards = RewardModel.parseListReward(commonvector.aLong);
            PopupGif.ShowYourself(rewards);
        }
    }

    /// <summary>
    /// Returns the instantiated popup; its data is requested in Start.
    /// </summary>
    public static GameObject ShowYourself()
    {
        GameObject o = Util.createPrefab("Prefabs/Common/PopupCommission");
        GameObject go = GameObject.Instantiate(o) as GameObject;

        go.transform.SetParent(Util.CanvasPopupPanel);
        return go;
    }
}


/// <summary>
/// One available game, taken from vector 0 of the status response.
/// </summary>
public class CommissionModel
{
    public int gameId;
    public int goldPerAttack;
    public string nameGame;
	public string helpGame;


}

/// <summary>
/// One active commission row. lstReward starts empty, so the cancel check can always read Count.
/// </summary>
public class ItemCommissionModel
{
    public int gameId;
    public int numberAttack;
    public int goldRemain;
    public string nameGame;
    public List<long> lstReward = new List<long>();
}
