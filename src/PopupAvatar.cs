/*
 * Popup that lists the avatars the user owns and equips one on tap. Start binds each grid cell to
 * an AvatarModel and requests the list, and the GET_LIST_AVATAR reply fills UserModel.listAvatar
 * and the grid. A tap on an avatar other than the current one sends an equip request and remembers
 * that avatar. The EQUIP_AVATAR reply then applies it to the user and refreshes the head icon in
 * any open user info popup and top menu.
 */
using UnityEngine;
using System.Collections.Generic;
using weldarel;
using melrano;
using UnityEngine.UI;
using DG.Tweening;
using System;
public class PopupAvatar : GameStateListener
{
	public GridPoolGroup scrollview;

	private AvatarModel avatarSelected;
	private List<object> lstAvatar = new List<object>();

	// Use this for initialization
	void Start () {
		
		scrollview.howToUseCellData(delegate(GameObject go, object data)
		{
			ItemAvatar itemAvatar = go.GetComponent<ItemAvatar>();
			itemAvatar.InitItem((AvatarModel)data,ItemClickCallback);
		});

		GGHttpRequest.Http.GetListAvatar();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Tapping the avatar already in use only shows a toast and sends nothing.
	/// </summary>
	public void ItemClickCallback(System.Object data){
		AvatarModel avatarItem = (AvatarModel)data;
        if(avatarItem.idAvatar == UserModel.getInstance().baseInfo.idAvatar){
            Toast.show("Đang sử dụng", 1.5f);
            return;
        }
        // Kept because the EQUIP_AVATAR reply handler reads the id from here rather than from the
        // reply.
        avatarSelected = avatarItem;
		GGHttpRequest.Http.EquipAvatar(avatarItem.idAvatar);
	}

	public void CloseOnclick(){
        gameObject.GetComponent<TweenPopup>().onHide(null,null);
	}

	#region PROCESS EVENT  ==========================
    // process when received a event response from server
	public override void ProcessKEvent(int eventId, byte[] data){
      base.ProcessKEvent(eventId,data);
      if(eventId == XConstant.GET_LIST_AVATAR){
        
        UserModel.getInstance().listAvatar.Clear();
        CommonVector avatarData =  GGHttpRequest.parse<CommonVector>(data);
        for(int i=0;i<avatarData.aLong.Count;i++){ 
            AvatarModel avatarItem;
            // Ids unknown to the local database still get an entry, carrying only the id and no
            // name.
            if(GGDataBase.DB.dataAvatar.ContainsKey((int)avatarData.aLong[i])){
                // A copy is taken so the per-user entry is a separate object from the database
                // one.
                avatarItem = GGDataBase.DB.dataAvatar[(int)avatarData.aLong[i]].ShallowCopy();
            }else{
                avatarItem = new AvatarModel();
                avatarItem.idAvatar = (int)avatarData.aLong[i];
            }
            
            UserModel.getInstance().listAvatar.Add(avatarItem.idAvatar,avatarItem);
            lstAvatar.Add(avatarItem);
        }
		scrollview.setAdapter(lstAvatar,true);
      }else if(eventId == XConstant.EQUIP_AVATAR){
          // avatarSelected must have been set by ItemClickCallback before this reply arrives.
          UserModel.getInstance().baseInfo.idAvatar = avatarSelected.idAvatar;
          PopupUserInforNew userInforPopup = FindObjectOfType<PopupUserInforNew>();
          if(userInforPopup != null){
              userInforPopup.avatarIcon.sprite = Util.getSpriteHeroHead(UserModel.getInstance().baseInfo.idAvatar);
          }
          MenuTopScript menuTopScript = FindObjectOfType<MenuTopScript>();
          if(menuTopScript != null){
              menuTopScript.iconAvatar.sprite = Util.getSpriteHeroHead(UserModel.getInstance().baseInfo.idAvatar);
          }
          scrollview.setAdapter(lstAvatar,false);
          Toast.show("Thành công!",1.5f);
      }
    }
    #endregion ===================================

    #region STATIC METHODS ==========================
    public static void ShowYourself(){
        Util.createPrefabWithParent("Prefabs/HomeScene/PopupUserAvatar",Util.CanvasPopupPanel);
	}
    #endregion ======================================


}
