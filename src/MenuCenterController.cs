/*
 * Handles the home menu buttons, opening scenes directly or first sending server requests whose
 * replies arrive in ProcessKEvent. The equipment and clan buttons defer the scene load: EquipClick
 * requests the item list and sell prices when items are not yet loaded, and ClanClick asks for
 * clan info when the user belongs to a clan. ProcessKEvent then stores the parsed data in
 * UserModel and loads the inventory or clan scene.
 */
using UnityEngine;
using UnityEngine.UI;
using weldarel;
using System.Collections.Generic;
using TMPro;
using melrano;
using DG.Tweening;
using System;

public class MenuCenterController : GameStateListener
{
    // Use this for initialization
    void Start()
    {
        
    }
    // Update is called once per frame
    void Update()
    {
    }

    public void EquipClick(){
        // Both requests go out in one batch, and the inventory scene opens only when the ITEM_LIST
        // reply reaches ProcessKEvent.
        if(!UserModel.getInstance().getAllItem){
            List<melrano.Action> listAction = new List<melrano.Action>();
            listAction.Add(GGHttpRequest.getInstance().genAction(XConstant.ITEM_LIST,null));
            listAction.Add(GGHttpRequest.getInstance().genAction(XConstant.SELL_ITEM_PRICE,null));
            GGHttpRequest.Http.sendSomeRequest(listAction);
         }else{
            // The flag is cleared right after asking for fresh prices, so the next visit does not
            // ask again.
            if(UserModel.User.m_isUpdatePriceItem){
                GGHttpRequest.getInstance().getPriceItemList();
                UserModel.User.m_isUpdatePriceItem = false;
            }
            InventorySceneControll.currTab = 0; //open inventory tab
            LoadScene("InventoryScene");
         }
    }

    public void miniGameClick(){
        LoadScene("MiniGameScene");
    }

    public void battleground(){
        LoadScene("BattlegroundScene");
    }

    public void ClanClick(){
        //if user in clan --> clan scene else -->> list clan scene
        if(UserModel.getInstance().baseInfo.level>=XConstant.UNLOCK_CLAN_LV){
            // A positive clanId means the user is in a clan, and the clan scene then opens only
            // after CLAN_GET_CLANINFO is answered.
            if(UserModel.getInstance().userClan.clanId >0){
                GGHttpRequest.getInstance().getClanInfo(UserModel.getInstance().userClan.clanId);
            }else{
                LoadScene("ClanScene");
            }
        }else{
            Toast.show("Bạn cần đạt cấp độ "+XConstant.UNLOCK_CLAN_LV,1.5f);
        }
    }

    public void HauCungClick(){
        Toast.show("Bạn cần đạt cấp độ 100",1.5f);
    }

    public void QuanDoanhClick(){
        // Skips the reload when the current scene is already QuanDoanhScene.
        if(!Game.Instance.netControl.isSameScene("QuanDoanhScene"))
            Game.Instance.netControl.loadScene("QuanDoanhScene",true);
    }
    
    public void ShopClick(){
        Game.Instance.netControl.loadScene("ShopScene", true);
    }

    public void RankClick(){
        LoadScene("RankScene");
    }    

    #region PROCESS EVENT  ==========================
    /// <summary>
	/// process when received a event response from server
	/// </summary>
	/// <param name="eventId">Event identifier.</param>
    public override void ProcessKEvent(int eventId, byte[] data){
      base.ProcessKEvent(eventId,data);
      if(eventId == XConstant.ITEM_LIST){
        InventorySceneControll.currTab = 0;
        LoadScene("InventoryScene");
      }else if(eventId == XConstant.SELL_ITEM_PRICE){
        CommonVector commonData =  GGHttpRequest.parse<CommonVector>(data);
        List<PriceItemModel> lstPriceItem = new List<PriceItemModel>();
        // The reply is a flat list of pairs, item id then sell price, and the body advances i
        // twice per pass: [5, 200, 7, 350] yields item 5 at 200 and item 7 at 350.
        for(int i=0;i<commonData.aLong.Count;i++){
          PriceItemModel item = new PriceItemModel();
          item.id = (int)commonData.aLong[i];
          item.silverSell = commonData.aLong[++i];
          lstPriceItem.Add(item);
        }

        // Copies each price onto every owned item whose id matches.
        foreach(KeyValuePair<int,ItemModel> entry in UserModel.User.dataItem){
            ItemModel itemModel = entry.Value as ItemModel;
            for(int i=0;i<lstPriceItem.Count;i++){
                if(itemModel.id == lstPriceItem[i].id){
                    itemModel.silverSell = lstPriceItem[i].silverSell;
                }
            }
        }
      }else if(eventId == XConstant.CLAN_GET_CLANINFO){
        ClanInfor requestClanInfor = GGHttpRequest.parse<ClanInfor>(data);
        
        UserModel.getInstance().userClan = new ClanModel(requestClanInfor);
        Debug.Log("owner clan+++"+UserModel.getInstance().userClan.owner);
        // isClanAdmin is true only when the clan owner's name equals the user's username.
        if(UserModel.getInstance().userClan.owner.Equals(UserModel.getInstance().baseInfo.username)){
            UserModel.getInstance().isClanAdmin = true;
        }else{
            UserModel.getInstance().isClanAdmin = false;
        }
        LoadScene("ClanScene");
      }
    }

    #endregion ===================================
}
