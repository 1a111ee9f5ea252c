public class RewardVO
{
    public int id;

    public int type;

    public int num;

    /// <summary>
    /// Copies id, type and count of one reward as sent.
    /// </summary>
    public static RewardVO Parse(StReward st)
    {
        RewardVO vo = new RewardVO { id = st.id, type = st.type, num = st.num };
        return vo;
    }
}
