/// <summary>
/// One leaderboard row. ranktype holds the rankType value the list was requested with.
/// </summary>
public class RankVO
{
	public const int RANK_LV = 0;
	public const int RANK_WIN = 1;
	public const int RANK_WEIGHT = 2;
	public const int RANK_WIN_RATE = 3;
	public const int RANK_KILL = 4;

	public long roleId;
	public string nick = string.Empty;
	public int rank;
	public int count;
	public int roomType;
	public int state;
	public int ranktype;
	public int picId;
	public string diyPicId = string.Empty;
	public int sex;

	/// <summary>
	/// A picId of -1 is kept; any other ball id must exist in mStaticBallDic.
	/// </summary>
	public static RankVO Parse(StRank st, int sex, string cosDiyPic)
	{
		RankVO vo = new RankVO();
		vo.roleId = st.roleId;
		vo.nick = st.nickname;
		vo.rank = st.rank;
		vo.count = st.count;
		vo.roomType = st.roomType;
		vo.state = st.state;
		vo.ranktype = st.rankType;
		vo.picId = st.picId == -1 ? -1 : StaticDataModel.mStaticBallDic[st.picId].picId;
		vo.diyPicId = cosDiyPic;
		vo.sex = sex;
		return vo;
	}
}
