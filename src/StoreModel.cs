/*
 * Handles the store's buy and share requests. Each Do*Ask method queues a request on
 * Common.gServer, and the matching reply comes back through NotifyHandler, which re-broadcasts it
 * as an mv_ notification for the views when it succeeds. Failed replies are not re-broadcast here,
 * because GameServer has already shown the error tip for any non-SUCCESS code. StoreEquipVO pairs
 * a store row with its equipment data.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Core;
using Game.FrameWork.Interfaces;

public class StoreModel : Model, INoticeResponder
{
    public const string NAME = "StoreModel";
		
	/// <summary>
	/// Each name here has a matching case in NotifyHandler, so a name added to one must be added to
	/// the other.
	/// </summary>
	private IList<string> _noticeList = new string[] { "remote_notice_BuyEquipBack", "remote_notice_BuyPicBack", "remote_notice_GetShareBack" };
		
	public StoreModel()
	{
		Common.facade.RegisterResponder(this);
	}
	
	public IList<string> NotificationList()
	{
		return _noticeList;
	}	
	
	public void NotifyHandler(INotification note)
	{
		switch(note.Type)
		{
		case "remote_notice_BuyPicBack":
			onBuyPicBack(note.Body as RemoteMessageVO); 
			break;	
			
		case "remote_notice_BuyEquipBack":
			onBuyEquipBack(note.Body as RemoteMessageVO); 
			break;
			
		case "remote_notice_GetShareBack":
			onGetShareBack(note.Body as RemoteMessageVO); 
			break;			
		}
	}
	
	//好友邀请码领取反馈
	private void onGetShareBack(RemoteMessageVO data)
	{
		// On success the share reply is repacked into a Hashtable with four keys, and this table
		// is the body that listeners of mv_get_share_succ read.
		GS2CGetShareBack msg = data.MsgData as GS2CGetShareBack;
		if(data.ErrorCode == ErrorCode.SUCCESS)
		{
			Hashtable ht = new Hashtable();
			ht["invitation"] = msg.invitation;
			ht["myUri"] = msg.myUri;
			ht["sumShare"] = msg.sumShare;
			ht["dailyShare"] = msg.dailyShare;
			
			Common.facade.SendNotification("mv_get_share_succ", ht);
			
		}
	}
	
	/// <summary>
	/// 发邀请码请求
	/// </summary>
	public void DoGetShareAsk()
	{
		Common.gServer.SendMsg(new C2GSGetShareAsk());	
	}
	
	
	//装备购买反馈
	private void onBuyEquipBack(RemoteMessageVO data)
	{
		GS2CBuyEquipBack msg = data.MsgData as GS2CBuyEquipBack;
		if(data.ErrorCode == 0)
		{
			Common.facade.SendNotification("mv_buy_equip_succ", msg.equipId);
		}
	}
	
	/// <summary>
	/// 请求购买装备
	/// </summary>
	public void DoBuyEquipAsk(int equipId)
	{
		Common.gServer.SendMsg(new C2GSBuyEquipAsk(equipId));	
	}

	//整包商品购买反馈
    private void onBuyPicBack(RemoteMessageVO data)
    {
        GS2CBuyPicBack msg = data.MsgData as GS2CBuyPicBack;
        if (data.ErrorCode == 0)
        {
			Common.facade.SendNotification("mv_buy_role_succ",msg.picId);
        }
      
    }

    /// <summary>
    /// 请求购买整包商品
    /// </summary>
    public void DoBuyPicAsk(int picId)
    {
		Common.gServer.SendMsg(new C2GSBuyPicAsk(picId));
    }
    
}

public class StoreEquipVO 
{
	public int id;
	public EquipVO equipVO = new EquipVO();
	public EquipStoreStaticVO local = new EquipStoreStaticVO();
	
	/// <summary>
	/// Uses the store row's itemId as the id and stores both passed objects in place of the
	/// defaults made by the field initialisers.
	/// </summary>
	public static StoreEquipVO Parse(EquipStoreStaticVO localVO,EquipVO equipVO)
	{
		StoreEquipVO vo = new StoreEquipVO();
		vo.id = localVO.itemId;
		vo.local = localVO;
		vo.equipVO = equipVO;
		return vo;
	}
	
	public StoreEquipVO(){}
}
