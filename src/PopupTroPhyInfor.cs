/*
 * Popup for the user's trophy rank that shows rank, trophies and rank silver, and lets the user
 * claim accumulated silver. nhanBac asks the server only when silverAdded is positive. The
 * RANK_RECEIVE_SILVER reply sets the new silver balance, reports the amount received and resets
 * the claimable total to zero.
 */
using UnityEngine;
using UnityEngine.UI;
using melrano;

public class PopupTroPhyInfor : GameStateListener
{

	public Text rank;
	public Text cup;
	public Text silverAdd;
	public Text silverTotal;
	public Text rankName;
	public Image iconRank;
	// Use this for initialization
	void Start () {	
		// Plays the show tween as soon as the popup starts.
		gameObject.GetComponent<TweenPopup>().onShow(null);
		rankName.text = "Hạng: "+Util.getRankName(UserModel.getInstance().rankCup)+" "+Util.getRankNumber(UserModel.getInstance().rankCup);
		// The position line is filled only for a positive rank.
		if(UserModel.getInstance().rankCup > 0){
			rank.text = "Xếp thứ: "+UserModel.getInstance().rankCup;
		}
		iconRank.sprite = Util.getRankIcon(UserModel.getInstance().rankCup);
		cup.text = ""+UserModel.User.baseInfo.trophy;

		silverAdd.text = Util.FormatThreeDot(UserModel.getInstance().silverAddRank);
		silverTotal.text = Util.FormatThreeDot(UserModel.getInstance().silverAdded)+" / "+Util.FormatThreeDot(UserModel.getInstance().totalSilverRank);
	}

	public override void ProcessKEvent(int eventId, byte[] data){
    base.ProcessKEvent(eventId,data);
      if(eventId == XConstant.RANK_RECEIVE_SILVER){
        CommonVector commonData =  GGHttpRequest.parse<CommonVector>(data);
        // The reply holds the new silver balance first and the amount just received second.
        UserModel.User.baseInfo.silver = commonData.aLong[0];
		int silver = (int)commonData.aLong[1];

        PopupConfirm.showYourSelf("Bạn nhận được "+silver+" bạc","Đóng","",null,null,null,null);

		UserModel.getInstance().silverAdded=0;
		silverTotal.text = UserModel.getInstance().silverAdded+" / "+UserModel.getInstance().totalSilverRank;

      }
	}

	public void close(){
		gameObject.GetComponent<TweenPopup>().onHide(null);
	}

	public void topScene(){
		LoadScene("RankScene");
	}

	public void nhanBac(){
		if(UserModel.getInstance().silverAdded >0)
		GGHttpRequest.getInstance().rankRecieveSilver();
	}
	// Update is called once per frame
	void Update () {
		
	}
}
