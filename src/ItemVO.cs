/// <summary>
/// Pairs an item count with its static table row. Parse(int) makes a zero-count entry and
/// Parse(StItemInfo) copies the server count. Both throw if the id is missing from mStaticItemDic,
/// and both leave isHechengFull false.
/// </summary>
public class ItemVO
{
	public int id;			// 物品id
	public int num;			// 数量
	public bool isHechengFull;	// 合成数量满了
	public ItemStaticVO localvo = new ItemStaticVO();		// 本地表
	
	public static ItemVO Parse(int id)
	{
		ItemVO tempValue = new ItemVO();
		tempValue.id = id;
		tempValue.num = 0;
		tempValue.localvo = StaticDataModel.mStaticItemDic[id];
		tempValue.isHechengFull = false;
		return tempValue;
	}

	public static ItemVO Parse(StItemInfo st)
	{
		ItemVO tempValue = new ItemVO();
		tempValue.id = st.id;
		tempValue.num = st.num;
		tempValue.localvo = StaticDataModel.mStaticItemDic[st.id];
		tempValue.isHechengFull = false;
		return tempValue;
	}
}
