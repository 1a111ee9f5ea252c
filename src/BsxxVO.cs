/// <summary>
/// Copies one battle record into display fields: tz takes weightMax and eatedNum takes
/// killPlayerNum.
/// </summary>
public class BsxxVO
{
	public string nick = string.Empty;
	
	public int roomType;
	
	public int rank;
	
	public int tz;
	
	public int eatedNum;
	
	public static BsxxVO Parse(StBattleInfo st)
	{
		return new BsxxVO{nick = st.nickname, roomType = st.battlestyle, rank = st.rank, tz = st.weightMax, eatedNum = st.killPlayerNum};
	}
}
