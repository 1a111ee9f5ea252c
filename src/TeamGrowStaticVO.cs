/// <summary>
/// Static row of a team level, from Csv/team_grow.
/// </summary>
public class TeamGrowStaticVO
{
	public int exp;				// exp needed for this level
}
