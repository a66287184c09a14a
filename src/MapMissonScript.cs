/*
 * Drives one mission node on the world map. fillData stores the map id, mission id and lock state.
 * If the node is the user's current mission, it hides the icon and adds an "attacking" prefab;
 * otherwise it picks one of four sprites from the lock and boss flags. onClickUI refuses locked
 * nodes with a toast. For an open node it opens PopupMapMission for this node and then passes the
 * mission id to the one registered callback.
 */
using UnityEngine;
using UnityEngine.UI;

public class MapMissonScript : MonoBehaviour {

	/// <summary>
	/// These four constants index m_SprIcon, so the inspector array must hold at least four sprites
	/// in this order: troop on, boss on, troop off, boss off.
	/// </summary>
	private const int INDEX_SPRITE_TROOP_ON = 0;
	private const int INDEX_SPRITE_BOSS_ON = 1;
	private const int INDEX_SPRITE_TROOP_OFF = 2;
	private const int INDEX_SPRITE_BOSS_OFF = 3;

	[SerializeField] private Image m_ImgIcon;
	[SerializeField] private Sprite[] m_SprIcon;

	/// <summary>
	/// Holds only one listener; each call to onMapMissionCallback replaces the previous one.
	/// </summary>
	private OnPublicDataCallback onMapMissionCB;

	public int idMap;
	public int idMission;

	private bool isLock;

	#region Event EventStream

	public void onClickUI()
	{
		if (isLock)
		{
			Toast.show("Ải này chưa được mở!", 1.5f);
			return;
		}	
		// The popup opens before the callback fires, so a listener runs with the popup already
		// requested.
		PopupMapMission.showYourSelf(idMap ,idMission, true);
		if (onMapMissionCB != null)
		{
			onMapMissionCB(idMission);
		}
	}

	#endregion

	#region Event OutStream

	public void onMapMissionCallback(OnPublicDataCallback func) { onMapMissionCB = func; }

	#endregion

	#region Public API

	public void fillData(int idMap ,int idMission, bool isLock, bool isBoss)
	{
		this.idMap = idMap;
		this.idMission = idMission;
		this.isLock = isLock;
		// While the popup's setting flag is up, the popup is reopened with PopupListReplay's
		// current ids, not with the ids just given to this node.
		if (PopupMapMission.isShowSetting) {
			PopupMapMission.showYourSelf (PopupListReplay.idMapNow, PopupListReplay.idMissionNow , true);
		}
		// Matching the user's current mission id takes priority over the lock and boss flags,
		// which are then not used for the visuals.
		if (idMission == UserModel.User.mapNow.idMission )
		{
			Util.hideGo(m_ImgIcon.gameObject);
			// The new prefab is parented under this node, and the node is renamed "CurrentMap" so
			// it can be found by that name.
			Util.createPrefabWithParent("Prefabs/Scene/WorldMap/MapMissionAttacking", this.transform);
			this.name = "CurrentMap";
		}
		else
		{
			Util.showGo(m_ImgIcon.gameObject);
			if (isLock)
			{
				if (isBoss)
				{
					m_ImgIcon.sprite = m_SprIcon[INDEX_SPRITE_BOSS_OFF];
				}
				else
				{
					m_ImgIcon.sprite = m_SprIcon[INDEX_SPRITE_TROOP_OFF];
				}
			}
			else
			{
				if (isBoss)
				{
					m_ImgIcon.sprite = m_SprIcon[INDEX_SPRITE_BOSS_ON];
				}
				else
				{
					m_ImgIcon.sprite = m_SprIcon[INDEX_SPRITE_TROOP_ON];
				}
			}
			// Resizes the image to the chosen sprite's own pixel size, since the four sprites may
			// differ in size.
			m_ImgIcon.SetNativeSize();
		}
	}

	#endregion


	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
}
