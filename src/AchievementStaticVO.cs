using System.Collections.Generic;

/// <summary>
/// Static row of an achievement, from Csv/achievement.
/// </summary>
public class AchievementStaticVO
{
	public string name = string.Empty;
	public int count;
	public List<RewardDropVO> rewardList = new List<RewardDropVO>();
	public string sharedesc = string.Empty;	// "" shares nothing
}
