/// <summary>
/// Reward cell of the gift popup, shown with its name.
/// </summary>
public class ItemGif : BaseRewardItem
{
	public override void InitData(RewardModel reward)
	{
		ShowHideName(SHOW_NAME);
		base.InitData(reward);
	}
}
