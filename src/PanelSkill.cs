using UnityEngine;

/// <summary>
/// Skill panel of the battle screen, held by BattleScene.panelSkill.
/// </summary>
public class PanelSkill : MonoBehaviour {
}
