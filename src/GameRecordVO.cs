/// <summary>
/// Copies one game record, with shifted names: picId takes st.diyPicId, diyPicId takes
/// st.cosDiyPicId, and kill takes st.devour.
/// </summary>
public class GameRecordVO
{
	public long roleId;
	
	public string diyPicId = string.Empty;
	
	public int picId;
	
	public string nickname = string.Empty;
	
	public int rank;
	
	public int weight;
	
	public int kill;
	
	public int sex;
	
	public static GameRecordVO Parse(StGameRecord st)
	{
		return new GameRecordVO{roleId = st.roleId, picId = st.diyPicId, nickname = st.nickname, rank = st.rank, weight = st.weight, kill = st.devour, diyPicId = st.cosDiyPicId};
	}
}
