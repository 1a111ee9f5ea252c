/*
 * Caches the player's message list and runs two request/reply pairs with the game server.
 * DoGetMessageAsk and DoDeletMessageAsk send messages, and NotifyHandler routes each
 * remote_notice_* reply to its handler. A successful list reply rebuilds mMsgList and posts
 * mv_get_message_list_succ.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Game.FrameWork.Core;
using Game.FrameWork.Interfaces;

public class MsgModel : Model, INoticeResponder
{

	public const string NAME = "MsgModel";
	
	private IList<string> _noticeList = new string[]{"remote_notice_GetMessageBack", "remote_notice_DeletMessageBack"};

	private List<MsgVO> mMsgList = new List<MsgVO>();

	public List<MsgVO> msgList
	{
		get
		{
			return this.mMsgList;
		}
	}
	
	public MsgModel()
	{
		Common.facade.RegisterResponder(this);
		return;
	}

	public IList<string> NotificationList()
	{
		return this._noticeList;
	}

	public void NotifyHandler(INotification note)
	{
		string type;
		type = note.Type;
		if (type == "remote_notice_GetMessageBack")
		{
			this.onGetMessageBackSucc(note.Body as RemoteMessageVO);
			return;
		}
		if (type == "remote_notice_DeletMessageBack")
		{
			this.onDeletMessageBack(note.Body as RemoteMessageVO);
			return;
		}
		return;
	}

	private void onDeletMessageBack(RemoteMessageVO data)
	{
		if (data.ErrorCode == ErrorCode.SUCCESS)
		{
			// Only posts a notification; the cached list keeps the deleted message until the next
			// successful list reply rebuilds it.
			Common.facade.SendNotification("mv_delete_message_succ");
		}
		return;
	}

	public void DoDeletMessageAsk(long id)
	{
		C2GSDeletMessageAsk _msg;
		_msg = new C2GSDeletMessageAsk(id);
		
		Common.gServer.SendMsg(_msg, false);
		return;
	}

	private void onGetMessageBackSucc(RemoteMessageVO data)
	{
		GS2CGetMessageBack _msg;
		_msg = (data.MsgData as GS2CGetMessageBack);
		
		if (data.ErrorCode == ErrorCode.SUCCESS)
		{
			// Clears before refilling, so the cache mirrors exactly the messages in the latest
			// reply, in reply order.
			mMsgList.Clear();
			for (int i = 0; i < _msg.stMessageInfos.Count; i++)
			{
				MsgVO vo = MsgVO.Parse(_msg.stMessageInfos[i]);
				mMsgList.Add(vo);
			}
			Common.facade.SendNotification("mv_get_message_list_succ");
		}
		return;
	}
	
	public void DoGetMessageAsk()
	{
		C2GSGetMessageAsk _msg;
		
		_msg = new C2GSGetMessageAsk();
		Common.gServer.SendMsg(_msg, false);
		return;
	}
}
