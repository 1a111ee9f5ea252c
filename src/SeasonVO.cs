/// <summary>
/// Copies the player's season title, score, rank and count, and attaches the static season entry
/// keyed by that title from mStaticSeasonDic.
/// </summary>
public class SeasonVO
{
	public int id;
	
	public int jifen;
	
	public int rank;
	
	public int seasoncount;
	
	public SeasonStaticVO localvo = new SeasonStaticVO();
	
	public static SeasonVO Parse(StSeasonInfo st)
	{
		SeasonVO vo = new SeasonVO();
		vo.id = st.seasonTitle;
		vo.jifen = st.seasonScore;
		vo.rank = st.seasonRank;
		vo.seasoncount = st.seasonCount;
		vo.localvo = StaticDataModel.mStaticSeasonDic[vo.id];
		return vo;
	}
}
