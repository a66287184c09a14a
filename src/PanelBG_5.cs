using UnityEngine;

/// <summary>
/// The class a citadel gate's action button (CongThanhAction) looks up on the scene's "Script" object;
/// it has no members of its own. Battleground tab 5's prefab "PanelBG_5" carries the league panel
/// (PanelLiendau).
/// </summary>
public class PanelBG_5 : MonoBehaviour
{
}
