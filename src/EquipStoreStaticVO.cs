/// <summary>
/// Static row of the equip store, from Csv/equip_store.
/// </summary>
public class EquipStoreStaticVO
{
	public int itemId;			// equip id
	public int num;				// uses one purchase adds
	public int type;			// 0 rmb, 1 coin, -1 not sold (level reward)
	public int costCoin;
	public int costRMB;
	public int getLV;
}
