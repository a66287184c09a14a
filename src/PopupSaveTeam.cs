/*
 * Popup for saved team formations. Start asks for the team status; the STATUS_SAVE_TEAM reply
 * rebuilds lstTeamCaches, and FillDataListTeam fills the dropdown, picks a slot and requests
 * TEAM_INFO. That reply caches the heroes and summed power, and FillDataInfoTeam shows them.
 * Renaming, adding, saving and using a team send requests whose replies return through
 * ProcessKEvent. currOptionId is the dropdown index and is turned into a team id by
 * getIdTeamBySlot; isRefresh keeps the current selection across a reload.
 */
using UnityEngine;
using melrano;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Popup save team.
/// </summary>
public class PopupSaveTeam : GameStateListener {
	/// <summary>
	/// Ds đội hình đang có
	/// </summary>
	public UnityEngine.UI.Dropdown listTeames;

	/// <summary>
	/// Đổi tên đội hình
	/// </summary>
	public UnityEngine.UI.InputField editNameTeam;

	/// <summary>
	/// Danh sách hero đội hình
	/// </summary>
	public VerticalPoolGroup layoutElementTeam;

	/// <summary>
	/// Nút lưu
	/// </summary>
	public GameObject btn_Save;

	/// <summary>
	/// Nút sử dụng
	/// </summary>
	public GameObject btn_Use;

	/// <summary>
	/// Chú thích đội hình trống
	/// </summary>
	public GameObject m_TipNull;

	/// <summary>
	/// Lực chiến từng đội
	/// </summary>
	public UnityEngine.UI.Text LC_text;

	/// <summary>
	/// Keyed by teamId; indexSlot holds the dropdown position of each team.
	/// </summary>
	Dictionary<int, TeamCacheModel> lstTeamCaches = new Dictionary<int, TeamCacheModel>();
	/// <summary>
	/// Dropdown index of the selected team; -1 until a list is received.
	/// </summary>
	int currOptionId = -1;
	/// <summary>
	/// Set before a reload so FillDataListTeam keeps currOptionId instead of jumping to the first
	/// team; cleared at the end of every fill.
	/// </summary>
	bool isRefresh = false;

	/// <summary>
	/// Fills the data list team.
	/// </summary>
	public void FillDataListTeam(){
		listTeames.ClearOptions ();
		List<string> addListTeams = new List<string>();

		foreach (var item in lstTeamCaches.Values) {
			addListTeams.Add (item.teamName);
		}

		listTeames.AddOptions (addListTeams);

		// With teams present, selects a slot, copies its name into the input field and always
		// requests that team's info from the server.
		if (addListTeams.Count > 0) {
			if (isRefresh == false) {
				listTeames.value = 0; //mac dinh set vao o dau tien
				currOptionId = 0;
			} else {
				listTeames.value = currOptionId;
			}
			editNameTeam.text = listTeames.options [currOptionId].text;
			btn_Save.SetActive (true);
			GGHttpRequest.Http.TeamInfo (getIdTeamBySlot (currOptionId));
		} else {
			// With no teams, shows a placeholder option and hides both buttons; currOptionId is
			// not changed.
			addListTeams.Add ("<Trống...>");
			listTeames.AddOptions (addListTeams);
			btn_Save.SetActive (false);
			btn_Use.SetActive (false);
		}
		isRefresh = false;
	}

	/// <summary>
	/// Fills the info team.
	/// </summary>
	public void FillDataInfoTeam(){
		// Reads the cached heroes and power of the selected team; Use is offered only when the
		// team has heroes, otherwise the empty-team tip shows.
		List<HeroModel> lstHero = new List<HeroModel> ();
		lstHero = lstTeamCaches [getIdTeamBySlot (currOptionId)].lstHero;

		if (lstHero.Count > 0) {
			btn_Use.SetActive (true);
			m_TipNull.SetActive (false);
		} else {
			m_TipNull.SetActive (true);
			btn_Use.SetActive (false);
		}

		LC_text.text = Util.FormatThreeDot ((long)lstTeamCaches [getIdTeamBySlot (currOptionId)].lucChien);
		layoutElementTeam.setAdapter (lstHero.OfType<object> ().ToList<object>(), true);
	}

	/// <summary>
	/// Drops the down event.
	/// </summary>
	public void DropDownEvent(){
		// Asks the server only when the cached hero list is empty, so a team saved with no heroes
		// is fetched again on each selection.
		currOptionId = listTeames.value;
		editNameTeam.text = listTeames.options [currOptionId].text;
		if (lstTeamCaches [getIdTeamBySlot (currOptionId)].lstHero.Count <= 0) {
			GGHttpRequest.Http.TeamInfo (getIdTeamBySlot (currOptionId));
		} else {
			FillDataInfoTeam ();
		}

	}

	/// <summary>
	/// Inputs the field changed event.
	/// </summary>
	public void InputFieldChangedEvent(){
		// An unchanged name does nothing. A non-empty new name asks for confirmation: "Không"
		// restores the old name, "Có" sends ChangeNameTeam. An empty name is reverted at once.
		if (currOptionId >= 0 && listTeames.options [currOptionId].text.Equals (editNameTeam.text))
			return;

		if (Util.IsStringEmpty (editNameTeam.text) == false && currOptionId >= 0) {
			PopupConfirm.showYourSelf ("Bạn muốn đổi tên đội hình thành <color='yellow'>" + editNameTeam.text + "</color>?", "Không", "Có", delegate(object obj) {
				editNameTeam.text = listTeames.options [currOptionId].text;
				}, null, delegate (object obj) {
					GGHttpRequest.Http.ChangeNameTeam (getIdTeamBySlot (currOptionId), editNameTeam.text);
					}, null);
		} else if (Util.IsStringEmpty (editNameTeam.text) == true && currOptionId >= 0) {
			editNameTeam.text = listTeames.options [currOptionId].text;
		} else if (currOptionId < 0) {
			editNameTeam.text = string.Empty;
		}
	}

	/// <summary>
	/// Gets the id team by slot.
	/// </summary>
	/// <returns>The id team by slot.</returns>
	/// <param name="slot">Slot.</param>
	private int getIdTeamBySlot(int slot){
		// Scans the cache for the entry with the given slot and returns its team id, or 0 when no
		// slot matches.
		int id = 0;
		foreach (var item in lstTeamCaches.Values) {
			if (item.indexSlot == slot) {
				id = item.teamId;
				break;
			}
		}
		return id;
	}

	/// <summary>
	/// Adds the team slot.
	/// </summary>
	public void AddTeamSlot(){
		// The request runs only after confirmation; the server's ADD_TEAM_SLOT reply appends and
		// selects the new team.
		PopupConfirm.showYourSelf ("Tạo đội hình mới sẽ mất <color='green'>1 viên âm dương thạch</color>\nBạn muốn thêm đội hình mới?", "Không", "Có", null, null, delegate(object obj) { 
			GGHttpRequest.Http.AddTeamSlot ();
			}, null);
	}

	/// <summary>
	/// Saves the team.
	/// </summary>
	public void SaveTeam(){
		// The SAVE_TEAM reply shows a toast and reloads the status while keeping the current slot.
		GGHttpRequest.Http.SaveTeam (getIdTeamBySlot (currOptionId));
	}

	/// <summary>
	/// Uses the team.
	/// </summary>
	public void UseTeam(){
		PopupConfirm.showYourSelf ("Bạn muốn sử dụng đội hình này?", "Không", "Có", null, null, delegate(object obj) { 
			GGHttpRequest.Http.UseTeam (getIdTeamBySlot (currOptionId));
			}, null);
	}

	/// <summary>
	/// Closes the click.
	/// </summary>
	public void CloseClick()
	{
		GetComponent<TweenPopup> ().onHide (null, null);
	}

	public static void ShowYourSelf() {
		Util.createPrefabWithParent ("Prefabs/EquipScene/PopupSaveTeam", Util.CanvasPopupPanel);
	}

	// Use this for initialization
	void Start () {
		layoutElementTeam.howToUseCellData (delegate(GameObject go, object data) {
			Util.showGo(go);
			ElementTeamController item =  go.GetComponent<ElementTeamController>();
			item.InitData((HeroModel)data);
		});

		// The cell binding must be set up before the replies that fill the list arrive.
		GGHttpRequest.Http.GetStatusSaveTeam ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Method
	/// </summary>
	/// <param name="eventId">Event identifier.</param>
	/// <param name="data">Data.</param>
	public override void ProcessKEvent (int eventId, byte[] data)
	{
		base.ProcessKEvent (eventId, data);
		// aLong[i] and aString[i] give the id and name of the team in slot i; a repeated team id
		// makes Dictionary.Add throw.
		if (eventId == XConstant.STATUS_SAVE_TEAM) {
			lstTeamCaches.Clear ();
			CommonVector vec = GGHttpRequest.parse<CommonVector> (data);
			for (int i = 0; i < vec.aLong.Count; i++) {
				TeamCacheModel mtmp = new TeamCacheModel ();
				mtmp.indexSlot = i;
				mtmp.teamId = (int)vec.aLong [i];
				mtmp.teamName = vec.aString [i];
				lstTeamCaches.Add (mtmp.teamId, mtmp);
			}
			FillDataListTeam ();
		} else if (eventId == XConstant.ADD_TEAM_SLOT) {
			CommonVector vec = GGHttpRequest.parse<CommonVector>(data);
			int slot = (int)vec.aLong[0];
			int idTeam = (int)vec.aLong[1];
			string teamName = vec.aString[0];
			TeamCacheModel mtmp = new TeamCacheModel ();
			mtmp.teamId = idTeam;
			mtmp.teamName = teamName;
			// The new team is placed after the existing ones; with 3 teams it gets slot 3 and
			// becomes the selection.
			mtmp.indexSlot = lstTeamCaches.Count;
			lstTeamCaches.Add (mtmp.teamId, mtmp);
			currOptionId = lstTeamCaches.Count - 1;
			isRefresh = true;
			FillDataListTeam ();
		} else if (eventId == XConstant.SAVE_TEAM) {
			Toast.show ("Lưu đội hình thành công!", 1.5f);
			isRefresh = true;
			GGHttpRequest.Http.GetStatusSaveTeam ();
		} else if (eventId == XConstant.TEAM_INFO) {
			// Power is the sum of getLucChien over the returned heroes. The cache is replaced only
			// when at least one hero comes back, and the info view is redrawn even when data is
			// null.
			if (data != null) {
				
				ListPbHero list = GGHttpRequest.parse<ListPbHero> (data);
				Debug.Log (list.aHero.Count);
			

				List<HeroModel> lstTemp = new List<HeroModel> ();
				float lucChien = 0f;
				foreach (var item in list.aHero) {
					HeroModel hero = HeroModel.parse (item, false);
					lucChien += hero.getLucChien ();
					lstTemp.Add (hero);
				}

				if (lstTemp.Count > 0) {
					
					// Heroes replace what is already cached for the team.
					lstTeamCaches [getIdTeamBySlot (currOptionId)].lstHero = lstTemp;
					lstTeamCaches [getIdTeamBySlot (currOptionId)].lucChien = lucChien;
				}
			}
			FillDataInfoTeam ();
		} else if (eventId == XConstant.CHANGE_NAME_TEAM) {
			// Applies whatever text is in the input field when the reply arrives, to both the
			// cache and the dropdown option.
			lstTeamCaches [getIdTeamBySlot (currOptionId)].teamName = editNameTeam.text;
			listTeames.options [currOptionId].text = editNameTeam.text;
			listTeames.RefreshShownValue ();
		} else if (eventId == XConstant.USE_TEAM) {
			// First clears isBattle on the current battle heroes, then marks each returned hero
			// for battle and stores it, so the battle line-up becomes the chosen team.
			if (data != null) {
				//set hero trận độ lại thành false
				List<HeroModel> oldList = UserModel.User.getHeroBattle (false);
				foreach (var item in oldList) {
					item.isBattle = false;
				}

				ListPbHero list = GGHttpRequest.parse<ListPbHero> (data);
				Debug.Log (list.aHero.Count);
				foreach (var item in list.aHero) {
					HeroModel hero = HeroModel.parse (item, false);
					hero.isBattle = true;
					// The slot is the hero's position in the reply; the third hero gets slotNumber
					// 2.
					hero.slotNumber = list.aHero.IndexOf (item);
					UserModel.User.addHero (hero);
				}

				SortCardScene scene = GameObject.FindObjectOfType<SortCardScene> ();
				if (scene != null) {
					scene.refreshAllSlot ();
				}
				Toast.show ("Sử dụng đội hình thành công!", 1.5f);
			}
		} else if (eventId == XConstant.UPDATE_BATQUAI) { // update sub team
			CommonVector vec = GGHttpRequest.parse<CommonVector>(data);
			UserModel.getInstance().subTeam = vec.aString;
		}
	}
}

/// <summary>
/// Cache entry for one team. lstHero starts empty, so DropDownEvent fetches a team whose heroes are
/// not yet cached.
/// </summary>
public class TeamCacheModel{
	public int indexSlot;
	public int teamId;
	public string teamName;
	public float lucChien;
	public List<HeroModel> lstHero = new List<HeroModel>();
}
