/// <summary>
/// Copies one production record's store ids, text, rmb string and picture id into a client value
/// object.
/// </summary>
public class ProductionVO
{
	public string appleId = string.Empty;
	
	public string wpId = string.Empty;
	
	public string alipayId = string.Empty;
	
	public string title = string.Empty;
	
	public string desc = string.Empty;
	
	public string rmb = string.Empty;
	
	public int picId;
	
	public static ProductionVO Parse(StProduction st)
	{
		return new ProductionVO{appleId = st.appleId, wpId = st.wpId, alipayId = st.alipayId, title = st.title, desc = st.desc, rmb = st.rmb, picId = st.picId};
	}
}
