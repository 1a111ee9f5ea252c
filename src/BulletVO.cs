/// <summary>
/// Holds a bullet's id and center coordinates, copied field for field from the server struct by
/// Parse.
/// </summary>
public class BulletVO
{
    public int id;			// id
	public short x;			// 中心坐标x
	public short y;			// 中心坐标y

    public static BulletVO Parse(StBullet st)
    {
        BulletVO tempVo = new BulletVO();
        tempVo.id = st.id;
        tempVo.x = st.x;
        tempVo.y = st.y;
        return tempVo;
    }
}
