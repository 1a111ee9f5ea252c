/// <summary>
/// Holds a food item's id and center coordinates, copied unchanged from the server struct by Parse.
/// </summary>
public class FoodVO
{
    public int id;			// id
	public short x;			// 中心坐标x
	public short y;			// 中心坐标y

    public static FoodVO Parse(StFood st)
    {
        FoodVO tempVo = new FoodVO();
        tempVo.id = st.id;
        tempVo.x = st.x;
        tempVo.y = st.y;
        return tempVo;
    }
}
