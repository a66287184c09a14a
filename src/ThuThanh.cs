/// <summary>
/// Info panel for one gate while defending a citadel (CitadelScript action 0). It shows the gate as
/// the siege panel does (keeper, hp, owner clan, hero and battle log), from its own prefab.
/// </summary>
public class ThuThanh : CongThanh
{
}
