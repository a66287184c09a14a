/*
 * Shows one row of the jackpot winner list (rank, name, gold) and passes the row's model to a
 * click callback.
 */
using UnityEngine;
using UnityEngine.UI;

public class TopJackpotItem : GameStateListener {

	object data;
	public OnPublicDataCallback onItemClickCallback;

	[SerializeField] Text sttLb;
	[SerializeField] Text nameLb;
	[SerializeField] Text goldLb;

	/// <summary>
	/// Passes the TopJackModel kept by initData, or null before initData runs.
	/// </summary>
	public void onClick(){
		if (this.onItemClickCallback != null) {
			this.onItemClickCallback (data);
		}
	}

	public void initData(TopJackModel data){
		this.data = data;
		this.sttLb.text = data.stt + "";
		this.nameLb.text = data.name;
		this.goldLb.text = data.gold + "";
	}

	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
