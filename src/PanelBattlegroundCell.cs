/*
 * Lays out one battleground map: each camp slot in m_ListCamps gets its CampInfo, a single soldier
 * object stands at the camp being attacked, and gift boxes sit on camps with a reward to claim.
 * FillData needs exactly as many CampInfo entries as m_ListCamps holds; it rebuilds the gift boxes
 * on each call but keeps one soldier instance. A camp click reaches CampClickCb, which sends a
 * strike or reward request through HttpEventLoader and, when the reply has status 0, asks the
 * PopupGameEvents in the scene to refresh this event. skipAnimation, toggled by SkipAnimClick,
 * bypasses the attack animations and the soldier's walk between camps.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using SimpleJSON;

public class PanelBattlegroundCell : MonoBehaviour
{
	/// <summary>
	/// While true, strike clicks in CampClickCb are ignored; as a static field it is shared by
	/// every instance.
	/// </summary>
	public static bool isSoldierMove = false;
	public GameObject m_PrefabGiftBox;
	public GameObject m_PrefabSoldier;
	public EditorPathController pathToFollow;
	public GameObject objCloud;
	public Image btnSkip;
	private bool skipAnimation = false;	
	private int eventId  = 0;
	
	public List<CampItemController> m_ListCamps = new List<CampItemController> ();

	/// <summary>
	/// Index of the camp the soldier stood at after the last FillData, which lets a refresh tell
	/// whether the attacked camp changed.
	/// </summary>
	private int idCampAttacking;
	private GameObject soldier;

	private GameObject giftBox;
	/// <summary>
	/// Gift boxes keyed by camp m_Id; Add throws ArgumentException if two camps in one fill share
	/// an m_Id.
	/// </summary>
	private Dictionary<int ,GameObject> lstGiftBox = new Dictionary<int, GameObject>();

	public void FillData (List<CampInfo> lstCampInfo, int eventId, bool isRefresh = false)
	{
		// On a count mismatch a toast is shown and the existing map is left as it was.
		if (lstCampInfo.Count != this.m_ListCamps.Count) {
			Toast.show ("Lỗi tải sự kiện!", 1.5f);	
			return;		
		}
		
		if (skipAnimation) {			
			this.btnSkip.sprite = PopupGameEvents.LoadEventSprite ("map_event/btn_skip_on");
		} else {
			this.btnSkip.sprite = PopupGameEvents.LoadEventSprite ("map_event/btn_skip_off");
		}	

		// The previous gift boxes are destroyed so that repeated fills do not stack duplicates.
		foreach (var go in lstGiftBox.Values)
		{
			Destroy(go);
		}
		this.lstGiftBox.Clear();
		
		this.eventId = eventId;
		for (int i = 0; i < lstCampInfo.Count; i++) {
			this.m_ListCamps [i].InitData(lstCampInfo [i],delegate(CampInfo obj) {
				this.CampClickCb (obj);
			});

			// A camp with a strike URL and no reward URL is the one under attack; if several
			// qualify, the last one in list order ends up holding the soldier.
			if (!Util.IsStringEmpty (lstCampInfo [i].m_UrlStrike) && Util.IsStringEmpty (lstCampInfo [i].m_UrlReward)) { // create gameobject soldier
				if (!soldier) {
					soldier = Instantiate (this.m_PrefabSoldier);
					soldier.transform.SetParent (this.transform);
					soldier.transform.localScale = Vector3.one;
				}	
				soldier.GetComponent<SoldierController> ().InitData ();
				soldier.GetComponent<SoldierController> ().IDWay = i;
				// On refresh: with skip on, the soldier jumps to the camp's checkpoint; camp 0 or
				// an unchanged camp also keeps it at the checkpoint; otherwise it starts one
				// waypoint past the previous camp's checkpoint and runs, e.g. if checkpoint i-1 is
				// path_objs[3], it starts at path_objs[4] with IDWay 4.
				if (isRefresh) {
					if (this.skipAnimation) {
						idCampAttacking = i;
						soldier.transform.position = pathToFollow.listCheckpoints [i].position;
						soldier.GetComponent<SoldierController> ().FaceSoldierFollowOjbAttack(this.m_ListCamps [i].transform);
					} else if (i == 0) {
						idCampAttacking = i;
						soldier.transform.position = pathToFollow.listCheckpoints [0].position;							
					} else if (idCampAttacking == i) {							
						soldier.transform.position = pathToFollow.listCheckpoints [i].position;
						soldier.GetComponent<SoldierController> ().FaceSoldierFollowOjbAttack(this.m_ListCamps [i].transform);				
					} else {
						idCampAttacking = i;						
						int ID = pathToFollow.path_objs.IndexOf (pathToFollow.listCheckpoints [i - 1]) + 1;
						soldier.transform.position = pathToFollow.path_objs [ID].position;
						soldier.GetComponent<SoldierController> ().IDWay = ID;
						soldier.GetComponent<SoldierController> ().AnimRun ();
					}						
				} else {
					idCampAttacking = i;
						
					soldier.transform.position = pathToFollow.listCheckpoints [i].position;
					soldier.GetComponent<SoldierController> ().FaceSoldierFollowOjbAttack(this.m_ListCamps [i].transform);
				}
			}	
			// A strike URL of "x" with a reward URL that is set and not "x" marks a claimable
			// reward, so a gift box is placed at that camp's anchored position.
			if (lstCampInfo [i].m_UrlStrike.Equals ("x") && !Util.IsStringEmpty (lstCampInfo [i].m_UrlReward) && !lstCampInfo [i].m_UrlReward.Equals ("x")) { // create gift box
				giftBox = Instantiate (this.m_PrefabGiftBox);
				giftBox.transform.SetParent (this.transform);
				giftBox.transform.localScale = Vector3.one;
				Util.showGo(giftBox);
				lstGiftBox.Add(lstCampInfo [i].m_Id, giftBox);
				giftBox.GetComponent<RectTransform>().anchoredPosition = this.m_ListCamps [i].GetComponent<RectTransform> ().anchoredPosition;
			}
		}
	}
	
	private void CampClickCb (CampInfo info)
	{
		if (info == null) {
			return;		
		}		
		// Both reply handlers parse status and desc from the JSON; any nonzero status only shows
		// desc as a toast.
		Action<string> invokeCbReward = delegate(string s) {
			Debug.Log ("----- json:" + s);		
			JSONClass jsonData = JSON.Parse (s) as JSONClass;
		
			int status = jsonData ["status"].AsInt;
			string desc = (string)jsonData ["desc"];
			if (status == 0) {	
				PopupGameEvents popup = FindObjectOfType<PopupGameEvents> ();
				if (popup != null) {
					popup.RefreshEvent (eventId);
				}
			} else {
				Toast.show(desc,1.5f);
			}
		};
		
		Action<string> invokeCbStrike = delegate(string s) {
			Debug.Log ("----- json:" + s);		
			JSONClass jsonData = JSON.Parse (s) as JSONClass;
		
			int status = jsonData ["status"].AsInt;
			string desc = (string)jsonData ["desc"];
			if (status == 0) {
				// m_ListCamps is indexed by info.m_Id, so camp ids must match their list
				// positions.
				StartCoroutine(m_ListCamps[info.m_Id].CampExplosive(delegate() {
					PopupGameEvents popup = FindObjectOfType<PopupGameEvents> ();
						if (popup != null) {
							popup.RefreshEvent (eventId);
						}
				}));
			} else {
				Toast.show(desc,1.5f);
			}
		};

		// Without skip, the request is sent from the soldier animation's completion callback, so
		// the server call follows the animation; with skip it is sent at once.
		if (!Util.IsStringEmpty (info.m_UrlStrike) && Util.IsStringEmpty (info.m_UrlReward) && !isSoldierMove) {
			
			var lstEventLoader = new HttpEventLoader (this, invokeCbStrike);
			if(!skipAnimation){
			StartCoroutine(m_ListCamps[info.m_Id].AnimCampAttack(info.m_FeeAttack*1f));
				StartCoroutine(soldier.GetComponent<SoldierController>().AniAttack(info.m_FeeAttack*1f,delegate() {
					lstEventLoader.SendRequest (HttpEventLoader.GetUrlStrikeBattlegroundEvent (info.m_UrlStrike,eventId,info.m_Id));
				}));
			}else{
				lstEventLoader.SendRequest (HttpEventLoader.GetUrlStrikeBattlegroundEvent (info.m_UrlStrike,eventId,info.m_Id));
			}
		} else if (info.m_UrlStrike.Equals ("x") && !Util.IsStringEmpty (info.m_UrlReward) && !info.m_UrlReward.Equals ("x")) {
			var lstEventLoader = new HttpEventLoader (this, invokeCbReward);
			lstEventLoader.SendRequest (HttpEventLoader.GetUrlGetRewardEventCommon (info.m_UrlReward,eventId,info.m_Id));
			// The gift box for this camp id is hidden at once, before the reward reply arrives.
			if (this.giftBox != null) {
				Util.hideGo(lstGiftBox[info.m_Id]);
			}
		}		
	}	
	
	public void SkipAnimClick ()
	{ 
		// Uses the same on/off sprite choice as FillData, so the button matches the flag after
		// either call.
		skipAnimation = !skipAnimation;
		
		if (skipAnimation) {			
			this.btnSkip.sprite = PopupGameEvents.LoadEventSprite ("map_event/btn_skip_on");
		} else {
			this.btnSkip.sprite = PopupGameEvents.LoadEventSprite ("map_event/btn_skip_off");
		}	
		
	}

	void Start ()
	{
	}
	
	void Update ()
	{
		if (this.objCloud) {
			// Moving the cloud to the last sibling every frame keeps it drawn above its siblings,
			// including any added since.
			objCloud.transform.SetAsLastSibling ();
		}
	}	
}
