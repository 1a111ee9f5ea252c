/// <summary>
/// A team ranking row whose name comes from the teamname array of static team entry 1 at index id.
/// An id beyond that array throws.
/// </summary>
public class TeamGameRankVO
{
    public int id;			// needid
    public int size;			// 成员总重量
    public string nick = string.Empty;			// 队伍名称

    public static TeamGameRankVO Parse(StGameRankInfo st)
    {
        TeamGameRankVO tempValue = new TeamGameRankVO();
        tempValue.id = st.id;
        tempValue.size = st.size;
        tempValue.nick = StaticDataModel.mStaticTeamDic[1].teamname[st.id];
        return tempValue;
    }
}
