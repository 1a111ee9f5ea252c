/// <summary>
/// A ranking entry that stores the server's size field as killNum and copies id unchanged.
/// </summary>
public class VHGameRankInfoVO
{
	public int killNum;		// 杀人数
	public long id;

    public static VHGameRankInfoVO Parse(StVHGameRankInfo st)
    {
        VHGameRankInfoVO tempValue = new VHGameRankInfoVO();
        tempValue.id = st.id;
		tempValue.killNum = st.size;
        return tempValue;
    }
}
