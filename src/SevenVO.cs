/// <summary>
/// One day of the seven-day sign-in: state -1 not reached, 0 claimable, 1 claimed. isFirst adds the
/// first-time rewards of its static row.
/// </summary>
public class SevenVO
{
	public int day;
	public int state;
	public bool isFirst;
	public SevenStaticVO local = new SevenStaticVO();

	/// <summary>
	/// Throws if the day is not in mStaticSevenDic.
	/// </summary>
	public static SevenVO Parse(int day, int state, bool isFirst)
	{
		SevenVO vo = new SevenVO();
		vo.day = day;
		vo.state = state;
		vo.isFirst = isFirst;
		vo.local = StaticDataModel.mStaticSevenDic[day];
		return vo;
	}
}
