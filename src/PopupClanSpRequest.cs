/*
 * Prompt shown before a clan hero support request. showYourSelf instantiates the prefab, and Start
 * plays its show tween. The dislike button leads on to the PopupClanReqMsg support request, while
 * like does nothing.
 */
using UnityEngine;

public class PopupClanSpRequest : MonoBehaviour {


    public PopupClanSpRequest()
    {
    }

    public void onBtnClick(string type)
    {
        if (type.Equals("dislike"))
        {
            // Requires at least 20 gold. The object is destroyed only in the hide tween's
            // completion callback, after the next popup has been opened.
            if (UserModel.User.baseInfo.gold >= 20)
            {
                this.gameObject.GetComponent<TweenPopup>().onHide(delegate(object data)
                {
                    PopupClanReqMsg.showReqHeroSp();
                    GameObject.Destroy(gameObject);
                }, null);
            }
            else
            {
                Toast.show("Bạn cần có 20 vàng để xin hỗ trợ!", 1.5f);
            }
        }
        else if (type.Equals("like"))
        {
        }
    }

    

    public static void showYourSelf()
    {
        GameObject go = Util.createPrefabWithParent("Prefabs/Scene/Clan/PopupClanSpRequest", Util.CanvasPopupPanel);
    }
	// Use this for initialization
	void Start () {
        this.gameObject.GetComponent<TweenPopup>().onShow(null, null);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
