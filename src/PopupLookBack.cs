/*
 * Popup that lists missed activities the user can recover for gold, one row per
 * RecoveryEventModel. ShowYourself creates or reuses the popup, runs InitData once, and passes the
 * server data to FillData, which parses each event and its rewards into lstEvent. ProcessKEvent
 * answers recovery requests: it shows the rewards and updates the fee for recovering everything.
 * It then either patches one event's remaining count or requests the whole list again.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;
using melrano;

/// <summary>
/// One recoverable activity as parsed by FillData: its name, type code, remaining count, countdown,
/// gold fee and rewards.
/// </summary>
public class RecoveryEventModel
{
	public string nameRecovery;
	public int type;
	public int feeGold;
	public TimeStruct timeCountdown;
	//current maxTimes
	public int maxTimes;

	//list reward
	public List<RewardModel> lstReward = new List<RewardModel>();

}

public class PopupLookBack : GameStateListener
{
	public VerticalPoolGroup gridPool;
	public Text feeLookBackAll_txt;
	public Image iconPriceLookBack;
	public Toggle checkboxHideNextLogin;
	public GameObject btn_LookBackAll;
	
	private List<RecoveryEventModel> lstEvent = new List<RecoveryEventModel>();

	public void InitData(){
		gridPool.howToUseCellData(delegate(GameObject go, object data)
		{
			var lookBackItem = go.GetComponent<ItemLookBack>();
            RecoveryEventModel recoveryEvent = (RecoveryEventModel)data;
			lookBackItem.InitData(recoveryEvent);

        });

		checkboxHideNextLogin.isOn = false;
	}	

	public void FillData(byte[] data){
		//text recover all fee gold 
		CommonVector _common =  GGHttpRequest.parse<CommonVector>(data);
		// An empty number list means nothing to recover, so the popup destroys itself.
		if(_common.aLong.Count>0){
			int recoverAllFee = (int)_common.aLong[0];
			feeLookBackAll_txt.text = ""+recoverAllFee;
			if(recoverAllFee >0)
				btn_LookBackAll.SetActive(true);
			else
				btn_LookBackAll.SetActive(false);


			_common.aLong.RemoveAt(0);
			lstEvent.Clear();
			List<long> lstReward = new List<long>();
			int indexString = 0;
			
			// After the leading fee is removed, each event takes four numbers (type, max times,
			// countdown, fee), then reward numbers up to a negative value that ends the event, and
			// the loop header's i++ steps past that marker. Names come from aString, one per event
			// in order. Example: [2, 3, 60, 10, 1, 5, -1] gives type 2, max times 3, countdown 60,
			// fee 10 and rewards parsed from [1, 5].
			for(int i=0;i<_common.aLong.Count;i++){
				RecoveryEventModel recovery = new RecoveryEventModel();
				recovery.nameRecovery = _common.aString[indexString++];
				recovery.type = (int)_common.aLong[i++];
				recovery.maxTimes = (int)_common.aLong[i++];
				recovery.timeCountdown = (TimeStruct)_common.aLong[i++];
				recovery.feeGold = (int)_common.aLong[i++];
				lstReward.Clear();
				while(_common.aLong[i]>=0){
					lstReward.Add(_common.aLong[i++]);
				}
				if(lstReward.Count>0)
					recovery.lstReward = RewardModel.parseListReward(lstReward,true);
				lstEvent.Add(recovery);
			}

			gridPool.setAdapter(lstEvent.OfType<System.Object>().ToList(),true);
		
		
		}else{
			Destroy(this.gameObject);
		}	
	}

	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {
		
	}


	/// <summary>
	/// The static flag simply mirrors the toggle state.
	/// </summary>
	public void CheckboxEvent(){
		if(checkboxHideNextLogin.isOn){
			HomeScene.m_ShowLookBackEvent = true;
		}else{
			HomeScene.m_ShowLookBackEvent = false;
		}
	}

	public void CloseClick(){
		gameObject.GetComponent<TweenPopup>().onHide(null,null);
	}

	public void LookBackAllClick(){
		PopupConfirm.showYourSelf("Bạn muốn tìm lại tất cả các hoạt động đã bỏ lỡ?","Không","Có",null,null,(System.Object obj)=>{
			// 100 lies outside the 0 to 99 range that ProcessKEvent treats as a single event type.
			GGHttpRequest.Http.GetRecoveryEvent(100);
		});
	}


	#region STATIC METHODS ==========================
    public static void ShowYourself(byte[] data){
        // Reuses an existing object named PopupLookBack, so InitData runs only when the popup is
        // first created, and null data closes it.
        GameObject popup = GameObject.Find("PopupLookBack");
		if(popup == null){
			popup = Util.createPrefabWithParent("Prefabs/Common/PopupLookBack",Util.CanvasPopupPanel); 
			popup.name = "PopupLookBack";
			popup.GetComponent<PopupLookBack>().InitData();
		}
		if(popup!=null){
			if(data!=null){
                popup.GetComponent<PopupLookBack>().FillData(data);
            }else{
                Destroy(popup);
            }
		}
	}
    #endregion ======================================


	#region PROCESS EVENT  ==========================
    // process when received a event response from server
	public override void ProcessKEvent(int eventId, byte[] data){
      base.ProcessKEvent(eventId,data);
	  if(eventId == XConstant.RECOVERY_EVENT_RESULT){
		CommonVector _common =  GGHttpRequest.parse<CommonVector>(data);
		// The reply starts with the fee for recovering all, the recovered type and its new
		// remaining count, followed by reward numbers.
		if(_common.aLong.Count>0){
			int recoverAllFee = (int)_common.aLong[0];
			int recoveryType = (int)_common.aLong[1];
			int quotaCurr = (int)_common.aLong[2];
			feeLookBackAll_txt.text = ""+recoverAllFee;
			if(recoverAllFee >0)
				btn_LookBackAll.SetActive(true);
			else
				btn_LookBackAll.SetActive(false);

			_common.aLong.RemoveRange(0,3);
			List<RewardModel> lstReward = RewardModel.parseListReward(_common.aLong,false);
			if(lstReward.Count>0){
				PopupGif.ShowYourself(lstReward, null);
			}

			// refresh UI
			if(recoveryType>=0 && recoveryType < 100){
				foreach(RecoveryEventModel re in lstEvent){
					if(re.type == recoveryType){
						re.maxTimes = quotaCurr;	
					}
				}
				gridPool.setAdapter(lstEvent.OfType<System.Object>().ToList(),false);

			}else{
				GGHttpRequest.Http.RecoveryEventList();
			}
		}

	  }
	}
	#endregion ===================================

}
