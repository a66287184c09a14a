/*
 * Drives a popup for upgrading one stone slot of a hero. fillData shows the target stone, and
 * setSlotItem1 to setSlotItem3 fill three ingredient slots with counts and a status. The click
 * handlers start a sub-flow for any slot whose status is 0, first copying the slot's id and counts
 * into the shared UserModel. ProcessKEvent reacts to replies: a fusion reply closes the popup, an
 * ore status reply opens a nested popup, and an ore fusion reply refreshes the third slot.
 */
using UnityEngine;
using UnityEngine.UI;
using MovementEffects;
using melrano;

public class PopupUpgradeSoulStone : GameStateListener {
	[SerializeField] public Image img_Stone;
	[SerializeField] public Text name_Stone, desc_Stone;

	[SerializeField] public ItemUIScript itemStone;
	[SerializeField] public ItemUIScript item1;
	[SerializeField] public ItemUIScript item_NT;
	[SerializeField] public ItemUIScript item_NL1;
	public HeroModel curHero;
	public StoneModel curStone;
	
	/// <summary>
	/// The target stone's id, level and slot position, set by fillData and sent by clickGhepManh.
	/// </summary>
	public int m_idStone = 1, m_level, slot_pos;
	/// <summary>
	/// Per-slot status: 0 lets the slot's click handler act, and any other value makes it do
	/// nothing.
	/// </summary>
	public int m_status1 = 0, m_status2 = 0, m_status3 = 0;
	public int mini_id = 0, mini_level = 0, mini_number = 0, mini_number_max = 50, mini_stonesoul = 0;
	public int mini_idNT = 0, mini_numberNT = 0,  mini_numberNT_Max = 50, mini_levelNT = 0;
	public int mini_idMaterial = 0, mini_numberMaterial = 0, mini_numberMaterialMax = 50;	

	void Start () {

	}

	public void fillData(int slot, int idStone, int lvlStone, int slot_pos, string descStone){
		m_idStone = idStone;
		m_level = lvlStone;
		this.slot_pos = slot_pos; 
		// Draws with type 15, the same code that clickGhepNgocNho treats as a regular stone.
		itemStone.setStoneAllTexture(15, idStone, lvlStone);
		itemStone.fillTextNum(-1);
		// Looks the stone up by id in GGDataBase.DB.dataStone for its name; the description comes
		// from the caller.
		StoneModel stt_ = (StoneModel)GGDataBase.DB.dataStone[idStone].ShallowCopy();
		name_Stone.text = stt_.name;
		desc_Stone.text = string.Empty + descStone;
	}

	void Update () {
		
	}

	public void setSlotItem1(int stoneOrSoul, int idStone, int levelStone, int numberStone, int numberMaxStone, int status1){
		m_status1 = status1;
		mini_stonesoul = stoneOrSoul;
		mini_id = idStone;
		mini_level = levelStone;
		mini_number = numberStone;
		mini_number_max = numberMaxStone;
		item1.gameObject.SetActive(true);
		item1.setStoneAllTexture(stoneOrSoul, idStone, levelStone);
		item1.fillTextString(numberStone + "/" + mini_number_max);
	}

	public void setSlotItem2(int type, int idItem, int numberItem, int numberMaxItem, int status2){
		m_status2 = status2;
		mini_idNT = idItem;
		mini_numberNT = numberItem;
		mini_numberNT_Max = numberMaxItem;
		item_NT.gameObject.SetActive(true);
		item_NT.setItemAllTexture(1, idItem, -1, -1, false);
		item_NT.fillTextNumManh(numberItem);
		item_NT.fillTextString(numberItem + "/" + mini_numberNT_Max);
	}

	public void setSlotItem3(int type, int idItem, int numberItem, int numberMaxItem, int status3){
		m_status3 = status3;
		mini_idMaterial = idItem;
		mini_numberMaterial = numberItem;
		mini_numberMaterialMax = numberMaxItem;
		item_NL1.gameObject.SetActive(true);
		item_NL1.setItemAllTexture(1, idItem, -1, -1, false);
		item_NL1.fillTextNumManh(numberItem);
		item_NL1.fillTextString(numberItem + "/" + mini_numberMaterialMax);
	}

	public void CancelClick(){
		Destroy (this.gameObject);
	}

	public void close() {
		GameObject.Destroy(this.gameObject);
	}

	/// <summary>
	/// Acts only while slot one's status is 0. Type 15 opens PopupStoneUpgradeMini with a stone
	/// built from the slot's id, level and count. Type 16 asks the server to find the soul stone by
	/// map. Any other type does nothing.
	/// </summary>
	public void clickGhepNgocNho(){
		if(m_status1==0){
			if(mini_stonesoul==15){
				StoneModel tempStone = (StoneModel)GGDataBase.DB.dataStone[mini_id].ShallowCopy();
				tempStone.resKey = mini_id;
				tempStone.level = mini_level;
				tempStone.numbStone = mini_number;
				// UserModel receives the slot's id, level, held count and needed count before the
				// popup opens.
				UserModel.getInstance().m_idStone = mini_id;
				UserModel.getInstance().m_levelStone = mini_level;
				UserModel.getInstance().m_StoneHave = mini_number;
				UserModel.getInstance().m_StoneMax = mini_number_max;
				PopupStoneUpgradeMini.ShowYourself(curHero, tempStone, slot_pos, m_status1, "EquipScene", delegate(object data10) {});
			} else if(mini_stonesoul==16){ // Soul stone Upgrade
				UserModel.getInstance().m_idStone = mini_id;
				UserModel.getInstance().m_levelStone = mini_level;
				UserModel.getInstance().m_StoneHave = mini_number;
				UserModel.getInstance().m_StoneMax = mini_number_max;
				Debug.Log("Ngoc: " + UserModel.getInstance().m_idStone + "|" + UserModel.getInstance().m_levelStone + "|" + UserModel.getInstance().m_StoneMax);
				GGHttpRequest.getInstance().findSoulStoneByMap(mini_id, mini_level);
			}
		}
	}
	
	/// <summary>
	/// Stores the material's id and counts on UserModel, reusing the stone count fields, before
	/// asking the server to find it by map.
	/// </summary>
	public void clickGhepNguyenTo1(){
		if(m_status2==0){
			UserModel.getInstance().m_idItem = mini_idNT;
			UserModel.getInstance().m_StoneHave = mini_numberNT;
			UserModel.getInstance().m_StoneMax = mini_numberNT_Max;
			GGHttpRequest.getInstance().findMaterialByMap(mini_idNT);
		}
	}
	
	public void clickGhepNguyenTo2(){
		if(m_status3==0){
			GGHttpRequest.getInstance().getStatusOreFusion(2, mini_idMaterial);
		}
	}

	public void clickGhepManh(){
		// Sends the target stone's id, level and slot position from fillData.
		GGHttpRequest.getInstance().upgradeSoulStoneFusion(m_idStone, m_level, slot_pos);
	}

	public override void ProcessKEvent(int eventId, byte[] data) {
		Debug.Log("---------- EVENT ID: " + eventId);
		base.ProcessKEvent(eventId, data);

		// A fusion reply closes the popup, so no slot is refreshed here.
		if(eventId == XConstant.STONE_SOUL_FUSION){
			Destroy(this.gameObject);
		}

		else if(eventId == XConstant.ORE_FUSION_STATUS){
			CommonVector dt = GGHttpRequest.parse<CommonVector>(data);
			int row_id = (int)dt.aLong[0]; // rowid
			int item_id = (int)dt.aLong[1]; // item_server_id
			int item_num = (int)dt.aLong[2]; // item_num
			int hero_item = (int)dt.aLong[3]; // hero_item_num
			int time_done = (int)dt.aLong[4]; // time_done
			int status_= (int)dt.aLong[5]; // status
			Debug.Log("Material: " + item_id + "| " + hero_item + "| " + status_);
			string awardStr = dt.aString[0];

			// Opens the ore fusion popup under the shared popup canvas and hands it the reply's
			// values.
			GameObject popup = Util.createPrefabWithParent("Prefabs/Scene/Equip/PopupUpgradeNguyenTo", Util.CanvasPopupPanel);
			PopupUpgradeNguyenToScript pu = popup.GetComponent<PopupUpgradeNguyenToScript>();
			pu.m_statusMa = status_;
			pu.m_slotPos = row_id;
			pu.fillData(item_id, item_num, hero_item, time_done, awardStr, status_);
		}

		else if(eventId == XConstant.ORE_FUSION){
			UserModel.getInstance().getAllItemUse = false;
			CommonVector dt = GGHttpRequest.parse<CommonVector>(data);		
			int row_id = (int)dt.aLong[0]; // rowid
			int item_id = (int)dt.aLong[1]; // item_server_id
			int item_num = (int)dt.aLong[2]; // item_num
			UserModel.getInstance().getAllStone = false;
			// Refreshes slot three with the new count and keeps its previous maximum. It also sets
			// status 1, so clickGhepNguyenTo2 stops acting.
			setSlotItem3(1, item_id, item_num, mini_numberMaterialMax, 1);
		}
	}
}
