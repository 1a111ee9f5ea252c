/// <summary>
/// Static row of a chest (magic box), from Csv/chest.
/// </summary>
public class ChestStaticVO
{
	public int type;			// 0 coin chest, 1 rmb chest
	public int price;
}
