/*
 * Caches the client's mail list and runs four request/reply pairs with the game server. Each
 * Do…Ask method sends a message through Common.gServer, and the reply arrives as a remote_notice_*
 * notification that NotifyHandler routes to a handler. On success the handler updates the cache
 * and posts an mv_* notification. Delete and attachment handlers read what was last asked
 * (lastsendIds, lastmailId) rather than the reply, so only the most recent request of each kind is
 * tracked, and a second call before the reply overwrites the first.
 */
using System.Collections.Generic;
using Game.FrameWork.Core;
using Game.FrameWork.Interfaces;

public class MailModel : Model, INoticeResponder
{
	public const string NAME = "MailModel";
	
	private int mMaxCount;
	
	public System.Collections.Generic.List<long> lastsendIds = new System.Collections.Generic.List<long>();
	
	private List<MailVO> mMailList = new List<MailVO>();
	
	/// <summary>
	/// Notification types this model subscribes to; each needs a matching case in NotifyHandler or
	/// it is silently ignored.
	/// </summary>
	private IList<string> _noticeList = new string[]{"remote_notice_GetMailListBack", "remote_notice_GetMailInfoBack", "remote_notice_GetAttachmentBack", "remote_notice_DeleteMailBack"};

	private long lastmailId;
	
	public MailModel() {
		Common.facade.RegisterResponder(this);
	}
	
	public List<MailVO> mailList {
		get {
			return this.mMailList;
		}
	}
	
	public int maxCount {
		get {
			return this.mMaxCount;
		}
	}
	
	public IList<string> NotificationList()
	{
		return _noticeList;
	}

	public void NotifyHandler( INotification note )
	{
		switch (note.Type)
		{
		case "remote_notice_GetMailListBack":
			onGetMailListBack(note.Body as RemoteMessageVO);
			break;
		case "remote_notice_GetMailInfoBack":
			onGetMailInfoBack(note.Body as RemoteMessageVO);
			break;
		case "remote_notice_GetAttachmentBack":
			onGetAttachmentBack(note.Body as RemoteMessageVO);
			break;
		case "remote_notice_DeleteMailBack":
			onDeleteMailBack(note.Body as RemoteMessageVO);
			break;
		}
	}
	
	private void onDeleteMailBack(RemoteMessageVO data)
	{
		
		if (data.ErrorCode == ErrorCode.SUCCESS)
		{
			List<MailVO> templist = new List<MailVO>();
			
			// Matches are collected first and removed in a second pass, so mMailList is not shrunk
			// while it is being indexed. For example, with pending ids {5, 9}, mails 5 and 9 are
			// gathered, then both are removed.
			for (int i = 0; i < mMailList.Count; i++)
			{
				MailVO vo = mMailList[i];
				if (lastsendIds.Contains(vo.id))
				{
					templist.Add(vo);
				}
			}
			for (int i = 0; i < templist.Count; i++)
			{
				mMailList.Remove(templist[i]);
			}
			templist.Clear();
			// Cleared only on success; after a failed delete the ids stay pending until the next
			// DoDeleteMailAsk replaces them.
			this.lastsendIds.Clear();
			Common.facade.SendNotification("mv_delete_mail_succ");
		}
		else
		{
			Common.facade.SendNotification("mv_delete_mail_fail");
		}
	}
	
	/// <summary>
	/// Keeps a copy of the caller's list as the pending delete set, so a later change the caller
	/// makes to it changes neither the request nor what onDeleteMailBack removes.
	/// </summary>
	public void DoDeleteMailAsk(System.Collections.Generic.List<long> ids)
	{
		ids = new List<long>(ids);
		C2GSDeleteMailAsk msg = new C2GSDeleteMailAsk(ids);
		Common.gServer.SendMsg(msg, false);
		this.lastsendIds = ids;
	}
	
	private void onGetAttachmentBack(RemoteMessageVO data)
	{
		if (data.ErrorCode == ErrorCode.SUCCESS)
		{
			// The reply body is not read; the id posted is whatever the latest DoGetAttachmentAsk
			// stored.
			Common.facade.SendNotification("mv_get_attachment_succ", this.lastmailId);
		}
	}
	
	public void DoGetAttachmentAsk(long id)
	{
		this.lastmailId = id;
		C2GSGetAttachmentAsk msg = new C2GSGetAttachmentAsk(id);
		Common.gServer.SendMsg(msg, false);
	}
	
	private void onGetMailInfoBack(RemoteMessageVO data)
	{
		GS2CGetMailInfoBack msg = data.MsgData as GS2CGetMailInfoBack;
		if (data.ErrorCode == ErrorCode.SUCCESS)
		{
			for (int i = 0; i < mMailList.Count; i++)
			{
				MailVO vo = mMailList[i];
				if (vo.id == msg.mailInfo.id)
				{
					// Sets the cached entry's state to 1, the field MailVO.Parse fills from
					// isOpen, so the list reflects the open without reloading. An id that is not
					// cached is skipped, but the info is still posted.
					vo.state = 1;
					break;
				}
			}
			MailInfoVO info = MailInfoVO.Parse(msg.mailInfo);
			Common.facade.SendNotification("mv_get_mail_info_succ", info);
		}
	}
	
	public void DoGetMailInfoAsk(long id)
	{
		C2GSGetMailInfoAsk msg = new C2GSGetMailInfoAsk(id);
		Common.gServer.SendMsg(msg, false);
	}
	
	private void onGetMailListBack(RemoteMessageVO data)
	{
		GS2CGetMailListBack msg = data.MsgData as GS2CGetMailListBack;
		if (data.ErrorCode == ErrorCode.SUCCESS)
		{
			// The reply's mailState is stored as maxCount.
			this.mMaxCount = msg.mailState;
			// Replaces the cache instead of merging, so mails absent from the reply are dropped.
			this.mMailList.Clear();
			for (int i = 0; i < msg.mailList.Count; i++)
			{
				MailVO vo = MailVO.Parse(msg.mailList[i]);
				mMailList.Add(vo);
			}
			Common.facade.SendNotification("mv_get_mail_list_succ");
		}
	}
	
	public void DoGetMailListAsk()
	{
		C2GSGetMailListAsk msg = new C2GSGetMailListAsk();
		Common.gServer.SendMsg(msg, false);
	}

}
