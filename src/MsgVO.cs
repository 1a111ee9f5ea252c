public class MsgVO
{
	public long id;

	public long msgtime;

	public string info = string.Empty;

	public bool isNew;
	
	public long roleId;

	public const int TYPE_NONE = 0;
	public int type;
	
	public static MsgVO Parse(StMessageInfo st)
	{
		MsgVO vo = new MsgVO ();
		vo.id = st.messageId;
		// time is in milliseconds and is turned into whole seconds, e.g. "1500" becomes 1. Integer
		// division drops the rest.
		vo.msgtime = long.Parse ((long.Parse (st.time) / 1000).ToString ());
		vo.info = st.content;
		// A state of 0 marks the message as unread.
		vo.isNew = st.state == 0 ? true : false;
		vo.roleId = st.fromside;
		vo.type = st.type;
		return vo;
	}
}
