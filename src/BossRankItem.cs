/*
 * One row of a rank list: initData stores the BossRankModel and shows its rank, its name and its
 * point formatted by Util.FormatThreeDot. onClick passes that stored model to onItemClickCallback
 * when one is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class BossRankItem : MonoBehaviour {

	private object data;
	public OnPublicDataCallback onItemClickCallback;

	[SerializeField]
	private Text sttLb;
	[SerializeField]
	private Text nameLb;
	[SerializeField]
	private Text point;
	// Use this for initialization
	public void onClick () {
		if (onItemClickCallback != null) {
			onItemClickCallback (data);
		}				
	}

	public void initData(BossRankModel data) {
		this.data = data;
		sttLb.text = data.rank + "";
		nameLb.text = data.name;
		point.text = Util.FormatThreeDot (data.point);
	}

	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
