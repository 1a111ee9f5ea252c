/// <summary>
/// Rank categories, sent to the server as their int value; lv is 0, the tab shown first.
/// </summary>
public enum rankType
{
	lv,
	win,
	weight,
	achievement,
	kill
}
