/// <summary>
/// One achievement of the player (UserModel.listAchie).
/// </summary>
public class AchievementModel
{
}
