using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Settings panel of the battle screen, opened by BattleScene.showSetting; shows the round being
/// played as "round/max round".
/// </summary>
public class PanelSetting : MonoBehaviour {

	public Text labelTurn;

	public void updateTurn (string turn) {
		labelTurn.text = turn;
	}
}
