/// <summary>
/// Static row of a season tier (title), from Csv/season.
/// </summary>
public class SeasonStaticVO
{
	public int icon;
	public string rank = string.Empty;
	public string desc = string.Empty;
	public int score;			// points needed for this tier
}
