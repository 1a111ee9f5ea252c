/*
 * Sends evolution, compose-item and skin-compose requests to the game server and turns each reply
 * into a success or failure view notification. The constructor registers the model with the
 * facade, and NotifyHandler routes the three notices in _noticeList to their handlers. The Do*
 * methods only send and return before any reply. The handlers keep no state, so results reach the
 * views only through the mv_ notifications.
 */
using System;
using System.Collections.Generic;
using Game.FrameWork.Core;
using Game.FrameWork.Interfaces;

public class EvolveModel : Model, INoticeResponder
{
	public EvolveModel()
	{
		Common.facade.RegisterResponder(this);
	}
	public const string NAME = "EvolveModel";

	private IList<string> _noticeList = new string[] {
		"remote_notice_EvoLutionBack", "remote_notice_GetHechengItemBack", "remote_notice_ComposeSkin"
	};

	public IList<string> NotificationList()
	{
		return _noticeList;
	}

	public void NotifyHandler(INotification note)
	{
		// Each body is cast with "as", so a body of another type reaches its handler as null.
		switch (note.Type)
		{
			case "remote_notice_EvoLutionBack":		// 进化
				onEvoLutionBack(note.Body as RemoteMessageVO);
				break;
			case "remote_notice_GetHechengItemBack":
				onGetHechengItemBack(note.Body as RemoteMessageVO);
				break;
			case "remote_notice_ComposeSkin":		// 航母合成
				onComposeSkinSucc(note.Body as RemoteMessageVO);
				break;
		}

	}

	/// <summary>
	/// 航空母舰合成
	/// </summary>
	/// <param name="data"></param>
	private void onComposeSkinSucc(RemoteMessageVO data)
	{
		// Each of the three handlers posts a fail notification for any non-success code, so the
		// views hear back for every reply of these types.
		if (data.ErrorCode == ErrorCode.SUCCESS)
		{
			Common.facade.SendNotification("mv_compose_succ");
		}
		else
		{
			Common.facade.SendNotification("mv_compose_fail");
		}
	}

	/// <summary>
	/// 请求航空母舰合成
	/// </summary>
	/// <param name="id"></param>
	public void DoComposeSkinAsk(int id)
	{
		C2GSComposeSkin js = new C2GSComposeSkin(id);
		Common.gServer.SendMsg(js, false);
	}


	/// <summary>
	/// 进化回馈
	/// </summary>
	/// <param name="data"></param>
	private void onEvoLutionBack(RemoteMessageVO data)
	{
		if (data.ErrorCode == ErrorCode.SUCCESS)
		{
			Common.facade.SendNotification("mv_evolution_succ");
		}
		else
		{
			Common.facade.SendNotification("mv_evolution_fail");
		}
	}

	/// <summary>
	/// 进化请求
	/// </summary>
	/// <param name="id"></param>
	public void DoEvoLutionAsk(int id)
	{
		C2GSEvoLutionAsk js = new C2GSEvoLutionAsk(id);
		Common.gServer.SendMsg(js, false);
	}

	/// <summary>
	/// 合成物品回馈
	/// </summary>
	/// <param name="data"></param>
	private void onGetHechengItemBack(RemoteMessageVO data)
	{
		if (data.ErrorCode == ErrorCode.SUCCESS)
		{
			Common.facade.SendNotification("mv_get_hecheng_item_succ");
		}
		else
		{
			Common.facade.SendNotification("mv_get_hecheng_item_fail");
		}
	}

	/// <summary>
	/// 合成物品
	/// </summary>
	/// <param name="id"></param>
	public void DoGetHechengItemAsk(int id)
	{
		C2GSGetHechengItemAsk js = new C2GSGetHechengItemAsk(id);
		Common.gServer.SendMsg(js, false);
	}

}
