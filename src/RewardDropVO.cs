/// <summary>
/// Copies a reward box entry's type, id and count from the server. The entry is shown at once only
/// when type is 0, and isFirst stays false.
/// </summary>
public class RewardDropVO
{
    public int type;                    //宝箱武器类型
    public int id;                      //ID
    public int num;                     //宝箱武器数量
    public bool isShow;                 //是否显示
	public bool isFirst;				//是否主武器

    public static RewardDropVO Parse(StMagicBoxInfo st)
    {
        RewardDropVO temp = new RewardDropVO();
        temp.type = st.type;
        temp.id = st.id;
        temp.num = st.num;
        if (temp.type == 0)
        {
            temp.isShow = true;  
        }
        else
        {
            temp.isShow = false;
        }
        return temp;
    }
}
