/*
 * Defines the medal data and a popup that lists medals and equips one on tap. Start binds each row
 * to a MedalModel and requests the list. The GET_LIST_MEDAL reply pairs the numbers with medal
 * definitions copied from the local database. Equipping remembers the tapped medal, and the
 * EQUIP_MEDAL reply applies it to the user and updates the medal shown in any open user info
 * popup.
 */
using UnityEngine;
using System.Collections.Generic;
using weldarel;
using melrano;
using UnityEngine.UI;
using DG.Tweening;
using System;
public class MedalModel{
    //==1 active
    public const int STT_ACTIVE = 1;
    //==0 inactive
    public const int STT_INACTIVE = 0;
    //==-1 unlimited
    public const int UNLIMITED = -1;

    public int idMedal;
    public int status;
    public string nameMedal;
    public string descMedal;
    public long countdown;

    /// <summary>
    /// The copy lets each list entry carry its own status and countdown without changing the
    /// database entry.
    /// </summary>
    public MedalModel ShallowCopy()
	{
		return (MedalModel)this.MemberwiseClone();
	}
}
public class PopupMedal : GameStateListener
{
	public VerticalPoolGroup scrollview;

	private MedalModel medalSelected;
	private List<object> lstMedal = new List<object>();

	// Use this for initialization
	void Start () {
		
		scrollview.howToUseCellData(delegate(GameObject go, object data)
		{
			ItemMedal itemMedal = go.GetComponent<ItemMedal>();
			itemMedal.InitItem((MedalModel)data,ItemClickCallback);
		});

		GGHttpRequest.Http.GetListMedal();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void ItemClickCallback(System.Object data){
		MedalModel itemMedal = (MedalModel)data;
        if(itemMedal.idMedal == UserModel.getInstance().baseInfo.idMedal){
            Toast.show("Đang sử dụng", 1.5f);
            return;
        }
        // The EQUIP_MEDAL reply reads the medal id from this field.
        medalSelected = itemMedal;
		GGHttpRequest.Http.EquipMedal(itemMedal.idMedal);
	}

	public void CloseOnclick(){
        gameObject.GetComponent<TweenPopup>().onHide(null,null);
	}


	#region PROCESS EVENT  ==========================
    // process when received a event response from server
	public override void ProcessKEvent(int eventId, byte[] data){
      base.ProcessKEvent(eventId,data);
      if(eventId == XConstant.GET_LIST_MEDAL){
        CommonVector medalData =  GGHttpRequest.parse<CommonVector>(data);
        int key=1;
        // The reply holds pairs of status and countdown for medals keyed 1, 2, 3 in order, so [1,
        // 0, 0, 3600] gives medal 1 status 1 countdown 0 and medal 2 status 0 countdown 3600. Once
        // a key is absent from the database, key stops advancing and no later pair is added.
        for(int i=0;i<medalData.aLong.Count;i++){
            if(GGDataBase.DB.dataMedal.ContainsKey(key)){
                MedalModel medalItem = GGDataBase.DB.dataMedal[key].ShallowCopy(); 
                medalItem.idMedal = key;
                medalItem.status = (int)medalData.aLong[i++];
                medalItem.countdown =  medalData.aLong[i];
                lstMedal.Add(medalItem);
                key++;
            }
        }
		scrollview.setAdapter(lstMedal,true);
      }else if(eventId == XConstant.EQUIP_MEDAL){
        UserModel.getInstance().baseInfo.idMedal = medalSelected.idMedal;
        PopupUserInforNew popupUserInfor = FindObjectOfType<PopupUserInforNew>();
        if(popupUserInfor!=null){
            popupUserInfor.medalIcon.sprite = Util.createSpriteMedal(UserModel.getInstance().baseInfo.idMedal);
            Util.showGo(popupUserInfor.panelMedal);
            Util.hideGo(popupUserInfor.noneMedal);
        }
        scrollview.setAdapter(lstMedal,false);
      }
    }
    #endregion ===================================
    #region STATIC METHODS ==========================
    #region MEDAL LIST ==========================
    public static void ShowYourself(){
        Util.createPrefabWithParent("Prefabs/HomeScene/PopupMedal",Util.CanvasPopupPanel);
	}
    #endregion ===================================
    #endregion ======================================


}
