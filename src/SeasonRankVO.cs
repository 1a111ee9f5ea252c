/// <summary>
/// Builds one season ranking row. Picture fields are shifted: picId takes st.diyPicId and diyPicId
/// takes st.cosDiyPicId. The season title selects localvo from mStaticSeasonDic, and nextjifen is
/// the score of the entry for title + 1, or -1 when no such entry exists. For example, title 3
/// reads entry 4's score.
/// </summary>
public class SeasonRankVO
{
	public long roleId;
	
	public string nick = string.Empty;
	
	public int rank;
	
	public int roomType;
	
	public int state;
	
	public int picId;
	
	public string diyPicId = string.Empty;
	
	public int jifen;
	
	public int seasonId;
	
	public SeasonStaticVO localvo = new SeasonStaticVO();
	
	public int sex;
	
	public int nextjifen;
	
	public static SeasonRankVO Parse(StSeasonRank st)
	{
		SeasonRankVO vo = new SeasonRankVO();
		vo.roleId = st.roleId;
		vo.rank = st.rank;
		vo.nick = st.nickname;
		vo.roomType = st.roomType;
		vo.state = st.state;
		vo.picId = st.diyPicId;
		vo.diyPicId = st.cosDiyPicId;
		vo.jifen = st.score;
		vo.seasonId = st.title;
		vo.sex = st.sex;
		vo.localvo = StaticDataModel.mStaticSeasonDic[st.title];
		if (StaticDataModel.mStaticSeasonDic.ContainsKey(st.title + 1))
		{
			vo.nextjifen = StaticDataModel.mStaticSeasonDic[st.title + 1].score;
		}
		else
		{
			vo.nextjifen = -1;
		}
		return vo;
	}
}
