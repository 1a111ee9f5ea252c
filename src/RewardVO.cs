/// <summary>
/// Copies id, type and num from one reward record.
/// </summary>
public class RewardVO
{
    public int id;

    public int type;

    public int num;

    public static RewardVO Parse(StReward st)
    {
        return new RewardVO { id = st.id, type = st.type, num = st.num };
    }
}
