/// <summary>
/// Holds the single string name for the rank-fetch notification.
/// </summary>
public class RankNote
{
	public const string MV_GET_RANK_SUCC = "mv_get_rank_succ";
}
