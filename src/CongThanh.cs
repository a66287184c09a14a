/*
 * Detail panel for one gate of a citadel. initData stores the gate index and citadel, then
 * fillData shows the gate name, keeper, hp bar, clan, hero icon and the gate's log lines. The log
 * strings go through a vertical pool whose cell delegate, registered once by initPool, writes each
 * string into a ChiensuItem. onViewTeam requests the gate's team, and ProcessKEvent opens a
 * ViewTeam popup with the reply.
 */
using UnityEngine;
using UnityEngine.UI;
using melrano;

public class CongThanh : GameStateListener {
	public Image icon;
	public Text lgate;
	public Text lkeeper;
	public Text lleague;
	public Image bgrHp;
	public Image border;
	public Image gate;
	public GameObject gridGo;
	public GameObject svGo;
	public GameObject objBtn;
	private int currentGateId;
	private Citadel aCitadel;
	[SerializeField]
	private VerticalPoolGroup m_VPool;
	
	/// <summary>
	/// Guards initPool, so the cell delegate is registered only on the first show.
	/// </summary>
	private bool isInitPool = false;
	private static BasePoolGroup.CellDataDelegate s_CellDelegate;
	
	/// <summary>
	/// The log strings copied into a List&lt;object&gt;, the form setAdapter takes; the list is
	/// cleared and refilled on each fillDataList call.
	/// </summary>
	private System.Collections.Generic.List<object> adapter = new System.Collections.Generic.List<object>();
	public System.Collections.Generic.List<string> log = new System.Collections.Generic.List<string>();
	// Use this for initialization
	public void initData( int currentGateId, Citadel aCitadel)
	{
		this.currentGateId = currentGateId;
		this.aCitadel = aCitadel;
		fillData ();
	}

	#region VERTICAL POOL
	public void fillDataList(System.Collections.Generic.List<string> lst) {
		adapter.Clear();
		for (int i=0;i<lst.Count;i++) {
			adapter.Add(lst[i]);
		}
		onShow ();
	}

	private void onShow() {
		
		initPool ();
		
		m_VPool.setAdapter (adapter, false);
	}

	private void initPool() {
		if(isInitPool) {
			return;
		}
		
		isInitPool = true;
		
		m_VPool.howToUseCellData(delegate(GameObject go, object data) {
      
			ChiensuItem script = go.GetComponent<ChiensuItem>();
			if(data is string) {
				script.onUpdateData((string)data);
			}

		});		
	}
	#endregion
	public void fillData() {
		// currentGateId is used as a position in both aGate.aVector and aLog.aVector, so the two
		// lists must share the same gate order.
		CommonVector gate = aCitadel.aGate.aVector [currentGateId];
		lgate.text = getGateName (currentGateId);
		lkeeper.text = gate.aString [0];
		//hp
		bgrHp.fillAmount = (float)gate.aLong [1] / (float)gate.aLong [2];
		// objBtn is shown while the gate has hp left and hidden at 0.
		if (gate.aLong [1] > 0) {
			this.gate.sprite = Util.createSprite ("Images/Scene/Battleground/Congthanh/thanh_info");
			objBtn.SetActive(true);
		} else {
			this.gate.sprite = Util.createSprite ("Images/Scene/Battleground/Congthanh/thanh_info_imotal");
			objBtn.SetActive(false);
		}
		if (aCitadel.clanId > 0) {
			lleague.text = "Liên minh: "+aCitadel.clanName;
		} else {
			lleague.text = "Cổ thành";
		}
		// aLong[4] holds the hero id used for both the database lookup and the head sprite.
		HeroModel heroModel = GGDataBase.getInstanse().getHero((int)gate.aLong[4]);
		this.icon.sprite = Util.getSpriteHeroHead((int)gate.aLong [4]);
		this.border.sprite = Util.getHeroBorder (heroModel.classType);
		log.Clear ();
		CommonVector info = aCitadel.aLog.aVector[currentGateId];
		for (int i=0;i<info.aString.Count;i++) {
			string item = info.aString[i];
			log.Add(item);
		}
		fillDataList(log);
	}

	public void onViewTeam() {
		GGHttpRequest.getInstance().congthanh_getteam (aCitadel.citadelId, currentGateId);
	}

	public string getGateName(int gateId) {
		switch (gateId) {
		case 0:
			return "CỬA ĐÔNG";
		case 1:
			return "CỬA TÂY";
		case 2:
			return "CỬA NAM";
		}
		// Any id other than 0, 1 or 2 gives an empty name.
		return string.Empty;
	}

	public override void ProcessKEvent (int actionId, byte[] data) {
		base.ProcessKEvent (actionId,data);
		if (actionId == XConstant.CONGTHANH_GETTEAM) {
			CommonVector info = GGHttpRequest.parse<CommonVector>(data);

			GameObject item = Util.createPrefabWithParent ("Prefabs/Scene/Battleground/ViewTeam",
				Util.CanvasPopupPanel);
			ViewTeam script = item.GetComponent<ViewTeam> ();
			script.iViewTeamEnemy (info);
		}
	}

	void Start () {
	}

	// Update is called once per frame
	void Update () {

	}
}
