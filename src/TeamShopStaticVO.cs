/// <summary>
/// Static row of the team shop, keyed by ball id, from Csv/team_shop.
/// </summary>
public class TeamShopStaticVO
{
	public int id;
	public int price;
	public int time;			// days, -1 forever
	public int type;			// 0 rmb, 1 team contribution
}
