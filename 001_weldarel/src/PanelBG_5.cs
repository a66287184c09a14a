/// <summary>
/// Battleground tab 5 (TAB_LIENDAU). BattlegroundScene loads each tab's panel from the prefab named
/// "PanelBG_" + tab id and resets tab 5's as the league panel, so this panel is the league panel.
/// </summary>
public class PanelBG_5 : PanelLiendau
{
}
