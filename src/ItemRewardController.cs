/// <summary>
/// Sets name visibility, then passes the reward to the base InitData.
/// </summary>
public class ItemRewardController : BaseRewardItem {
	
	public void InitData(RewardModel reward, bool isShowName = false) {
		ShowHideName (isShowName);
		base.InitData (reward);
	}
}
