/// <summary>
/// A magic box with the number of copies owned, joined with its static row (type 0 coin, 1 rmb; price).
/// </summary>
public class ChestVO
{
	public int id;
	public int num;
	public ChestStaticVO local = new ChestStaticVO();

	/// <summary>
	/// Throws if the id is not in mStaticChestDic.
	/// </summary>
	public static ChestVO Parse(StMagicBoxInfo st)
	{
		ChestVO vo = new ChestVO();
		vo.id = st.id;
		vo.num = st.num;
		vo.local = StaticDataModel.mStaticChestDic[st.id];
		return vo;
	}
}
