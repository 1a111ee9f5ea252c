/// <summary>
/// Both Parse overloads fill an existing spore in place and return the same instance. The
/// StChangeBall overload keeps playerId, while the StNewBall overload also sets playerId from
/// roleId.
/// </summary>
public class SporeMoveVO
{
    public int id;			// 孢子id

    public long playerId;     // 玩家id

    public short x;			// 中心坐标x
	public short y;			// 中心坐标y
	public short r;			// 半径
    public bool isSelf;

    public static SporeMoveVO Parse(SporeMoveVO smo, StChangeBall st)
    {
        smo.id = st.id;
        smo.x = st.x;
        smo.y = st.y;
        smo.r = st.radius;
        return smo;
    }

    public static SporeMoveVO Parse(SporeMoveVO smo, StNewBall st)
    {
        smo.id = st.id;
        smo.playerId = st.roleId;
        smo.x = st.x;
        smo.y = st.y;
        smo.r = st.radius;
        return smo;
    }
}
