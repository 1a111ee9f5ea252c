/// <summary>
/// Holds a trap's id, center and radius, each copied unchanged from the server struct by Parse.
/// </summary>
public class ThornVO
{
    public int id;			// id
	public short x;			// 中心坐标x
	public short y;			// 中心坐标y
	public short r;			// 半径

    public static ThornVO Parse(StTrap st)
    {
        ThornVO tempVo = new ThornVO();
        tempVo.id = st.id;
        tempVo.x = st.x;
        tempVo.y = st.y;
        tempVo.r = st.radius;
        return tempVo;
    }
}
