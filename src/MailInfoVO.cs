/*
 * Builds the full view of one mail from a server record: id, title, content, a received flag, and
 * each attachment converted through RewardDropVO.Parse in order.
 */
using System.Collections.Generic;

public class MailInfoVO
{
	public long id;
	
	public string title = string.Empty;
	
	public string content = string.Empty;
	
	public bool isGet;
	
	public List<RewardDropVO> list_attachment = new List<RewardDropVO>();
	
	public static MailInfoVO Parse(StMailInfo st)
	{
		MailInfoVO vo = new MailInfoVO();
		vo.id = st.id;
		vo.title = st.title;
		vo.content = st.content;
		// Any nonzero isReceive counts as received.
		vo.isGet = st.isReceive == 0 ? false : true;
		vo.list_attachment.Clear();
		for (int i = 0; i < st.attachment.Count; i++)
		{
			RewardDropVO r = RewardDropVO.Parse(st.attachment[i]);
			vo.list_attachment.Add(r);
		}
		return vo;
	}
}
