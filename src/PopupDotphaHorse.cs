/*
 * showYourSelf puts the prefab under the popup canvas and fills it from the horse's level config:
 * owned souls against the required count, then one line per required equipment. mHorse keeps the
 * horse so confirm can send its id, and the UPGRADE_STAR_HORSE event then closes the popup.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Horse breakthrough (one more star): what the horse's level asks for, souls and equipment, and
/// the confirm button. The horse panel applies the reply; this popup then closes.
/// </summary>
public class PopupDotphaHorse : GameStateListener
{
	[SerializeField]
	private Text m_TextSoul;
	[SerializeField]
	private Text m_TextEquip;

	private HorseModel mHorse;

	private void fillData(HorseModel horse)
	{
		mHorse = horse;
		// With no config for this level the texts keep their prefab contents, yet the popup still
		// shows.
		if (GGDataBase.DB.horseConfig.ContainsKey(horse.level)) {
			HorseConfig config = GGDataBase.DB.horseConfig[horse.level];
			HorseModel soul = UserModel.getInstance().getHorseSoul(horse.id);
			// No soul record counts as zero, so a level needing 30 souls reads 0/30.
			int numberSoul = soul != null ? soul.numberSoul : 0;
			m_TextSoul.text = numberSoul + "/" + config.soulHorseRequire;
			string equips = string.Empty;
			foreach (int idEquip in config.lstEquipRequire) {
				HorseEquipModel equip = UserModel.getInstance().getHorseEquip(idEquip);
				// An equipment the player has no record of is listed by its bare id.
				equips += (equip != null ? equip.name + " x" + equip.number : idEquip + string.Empty) + "\n";
			}
			m_TextEquip.text = equips;
		}
		gameObject.GetComponent<TweenPopup>().onShow();
	}

	public void onConfirmClick()
	{
		GGHttpRequest.getInstance().UpgradeStarHorse(mHorse.id);
	}

	public void onClose()
	{
		Destroy(gameObject);
	}

	public override void ProcessKEvent(int eventId, byte[] data)
	{
		base.ProcessKEvent(eventId, data);
		if (eventId == XConstant.UPGRADE_STAR_HORSE) {
			onClose();
		}
	}

	public static void showYourSelf(HorseModel horse)
	{
		GameObject go = Util.createPrefabWithParent("Prefabs/PanelHorse/PopupDotphaHorse", Util.CanvasPopupPanel);
		go.GetComponent<PopupDotphaHorse>().fillData(horse);
	}
}
