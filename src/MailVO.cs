public class MailVO
{
	public long id;
	
	public string title = string.Empty;
	
	public int state;
	
	public long time;
	
	public bool has_attachment;
	
	public bool isDelSelect;
	
	public bool isGet;
	
	/// <summary>
	/// createTime arrives as a numeric string. long.Parse throws if it is empty or not numeric.
	/// </summary>
	public static MailVO Parse(StMailList st)
	{
		return new MailVO{id = st.id, title = st.title, state = st.isOpen, has_attachment = st.isAttachment == 0 ? false : true, time = long.Parse(st.createTime), isGet = st.isReceive == 0 ? false : true};
	}
}
