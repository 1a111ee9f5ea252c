using System.Collections.Generic;

/// <summary>
/// Static rewards of a seven-day sign-in day, from Csv/seven.
/// </summary>
public class SevenStaticVO
{
	public List<RewardDropVO> rewardList = new List<RewardDropVO>();
	public List<RewardDropVO> firstRewardList = new List<RewardDropVO>();	// isFirst set
}
