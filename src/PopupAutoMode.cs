using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Commissions a game to auto-play: the player picks how many attacks, each costing the game's
/// gold per attack, and confirms. The commission list handles the reply.
/// </summary>
public class PopupAutoMode : MonoBehaviour
{
	[SerializeField]
	private Text m_TextName;
	[SerializeField]
	private Text m_TextNumber;
	[SerializeField]
	private Text m_TextGold;

	private CommissionModel mGame;
	private int mNumber = 1;

	void Start()
	{
		gameObject.GetComponent<TweenPopup>().onShow();
	}

	private void fillData(CommissionModel game)
	{
		mGame = game;
		m_TextName.text = game.nameGame;
		refresh();
	}

	void refresh()
	{
		m_TextNumber.text = mNumber + string.Empty;
		m_TextGold.text = Util.FormatThreeDot((long)mNumber * mGame.goldPerAttack);
	}

	public void onChangeNumberClick(int step)
	{
		mNumber = System.Math.Max(1, mNumber + step);
		refresh();
	}

	public void onConfirmClick()
	{
		long goldUse = (long)mNumber * mGame.goldPerAttack;
		if (UserModel.getInstance().baseInfo.gold < goldUse) {
			Toast.show("Không đủ vàng", 1.5f);
			return;
		}
		GGHttpRequest.getInstance().AddCommission(mGame.gameId, goldUse);
		onClose();
	}

	public void onClose()
	{
		Destroy(gameObject);
	}

	public static void ShowYourself(CommissionModel game)
	{
		GameObject go = Util.createPrefabWithParent("Prefabs/Common/PopupAutoMode", Util.CanvasPopupPanel);
		go.GetComponent<PopupAutoMode>().fillData(game);
	}
}
