/// <summary>
/// Wraps a server achievement record (id, num, state) and attaches its static definition, looked up
/// by id in StaticDataModel.mStaticAchievementDic.
/// </summary>
public class AchievementVO
{
	public int id;
	public int num;
	public int state;
	public AchievementStaticVO localvo = new AchievementStaticVO();
	
	public static AchievementVO Parse(StAchievementInfo st)
	{
		AchievementVO vo = new AchievementVO();
		vo.id = st.id;
		vo.num = st.num;
		vo.state = st.state;
		vo.localvo = StaticDataModel.mStaticAchievementDic[vo.id];
		return vo;
	}
}
