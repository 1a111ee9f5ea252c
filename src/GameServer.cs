/*
 * Keeps a one-at-a-time request queue over a socket and turns each decoded reply into a facade
 * notification. SendMsg queues an IRemoteSender and calls sendNext, which either starts a
 * connection or encodes and sends the head of the queue and sets isSending. decodeRemoteMessage
 * clears isSending on any reply, reads the flags, size and body, broadcasts the result under the
 * name RemoteDecoders gives its msgId, and calls sendNext again. While isSending or isConnecting
 * is true nothing more goes out; the connect and failure events reset them.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;
using PokeSockets;

public class GameServer : PokeSockets.Socket
{
    /// <summary>
    /// True from the moment a request is sent until any reply is decoded, so at most one request is
    /// waiting for an answer at a time.
    /// </summary>
    public bool isSending = false;
    public bool isConnecting = false;
    private List<IRemoteSender> mWattingSenderList = new List<IRemoteSender>();
    private List<JsonData> wattingRemoteMessgeQueen = new List<JsonData>();
	
	
	public override void RegisterDecoder()
	{
		gameEventHanlder = new GameServerEventHandler(socketEventHanlder);;		
	}
	
	/// <summary>
	/// ReceiveMsg bytes go to the decoder and GSConnected ends the connect phase and flushes the
	/// queue. Both failure events tear the link down but keep the queue, so the next SendMsg tries
	/// to connect again.
	/// </summary>
	private void socketEventHanlder(GameServerEvent e, object data)
	{
		switch (e)
		{
			case GameServerEvent.ReceiveMsg:
				decodeRemoteMessage(data as byte[]);
				break;
			
			case GameServerEvent.GSConnected:
				Debug.Log("connected..");
				isConnecting = false;
				sendNext();
				break;
			case GameServerEvent.NoConnection:
				onNoConention();
				break;
			
			case GameServerEvent.ConnectedFail:
				Debug.Log("ConnectedFail..");
				onNoConention();//连接失败
				break;
		}
	}
	
	private void onNoConention()
	{
		// Closing the socket and clearing isConnecting and isSending lets the next sendNext start
		// a fresh connect; a request that was out gets no reply on a dropped link.
		this.Close();
		isConnecting = false;
		isSending = false;
        Common.IsAutoReconnect = true;
		Common.facade.SendNotification("game_no_conention");
	}
	
	/// <summary>
	/// Drops every request still waiting but leaves isSending as it is, so a request already sent
	/// still has its reply handled.
	/// </summary>
	public void clearMsgInBattle()
	{
		mWattingSenderList.Clear();
	}
	
	public void resetConnection()
	{
		this.Close();
		isConnecting = false;
		isSending = false;
	}
	
	private void sysErr()
	{
		this.Close();
		isConnecting = false;
		isSending = false;
		Common.facade.SendNotification("game_sys_err");
	}
    private GBinaryReader msgPack;
	
	private float preFrameUpdateTime;
	private void decodeRemoteMessage(byte[] buff) 
    {
		preFrameUpdateTime = Time.realtimeSinceStartup;

    	if(msgPack==null)
    	{
    		msgPack = new GBinaryReader(buff);
    	}
    	else
		{
			msgPack.buff = buff;
			msgPack.position = 0;
		}
       
        int bigFlag = msgPack.ReadInt32();
		 
		isSending = false;//只要是返回，就是不在等待，开始发送下一个
		
		// Bit 0 of the first int marks a server-side system error; the body is then not decoded
		// and no per-message notification goes out.
		if(MyTools.BitFieldValue(bigFlag,0) == 1)//出现系统错误
		{
			Common.ui.ShowTips("UI/Common/ShowInfoTip",StaticDataModel.errorCodeVODic[ErrorCode.SYSTEM_ERROR]);
			Common.facade.SendNotification("game_server_recive");
			return;
		}
		
		bool isStarted = MyTools.BitFieldValue(bigFlag,1) == 1?true:false;
		
		lastSenderCache = null;
        int sizeCode = msgPack.ReadInt32();
        
        RemoteMessageVO RemoteData = BinaryProtocol.DecodeRemoteMessage(msgPack, sizeCode, isStarted);
        
		if(RemoteData.ErrorCode !=ErrorCode.SUCCESS)
		{
			Common.ui.ShowTips("UI/Common/ShowInfoTip",StaticDataModel.errorCodeVODic[RemoteData.ErrorCode]);
		}
		else
		{
		}

		if ( RemoteData.MsgId!=29 //心跳包不发送和接受异常，防止过多判断
				&&RemoteData.MsgId!=25
				&&RemoteData.MsgId!=100
				&&RemoteData.MsgId!=206
				&&RemoteData.MsgId!=208
				&&RemoteData.MsgId!=209
				&&RemoteData.MsgId!=213
				&&RemoteData.MsgId!=1000
				&&RemoteData.MsgId!=1002
				&&RemoteData.MsgId!=102
				&&RemoteData.MsgId!=1201
				&&RemoteData.MsgId!=1003
				&&RemoteData.MsgId!=1004
				&&RemoteData.MsgId!=1005
				&&RemoteData.MsgId!=1007
				&&RemoteData.MsgId!=1601
				&&RemoteData.MsgId!=1603
				&&RemoteData.MsgId!=1604
		)
		{
			Common.facade.SendNotification("game_server_recive");

		}
		
		// Every reply except msgId 29 carries one more int after the body, which is read here and
		// broadcast as a player state change.
		if(RemoteData.MsgId != 29)
		{
			int state = msgPack.ReadInt32();
			Common.facade.SendNotification("game_playerinfo_state_change", state);
		}
			
		Common.facade.SendNotification(RemoteDecoders.messageDic[RemoteData.MsgId].NotificationType,RemoteData);
		
		sendNext();

			
	}
	
	
	
	private bool checkIsInList(IRemoteSender sender)
	{
		bool result = false;
		for (int i = 0; i < mWattingSenderList.Count; i++)
		{
			if (mWattingSenderList[i].msgId == sender.msgId)
			{
				result = true;
				break;
			}
		}
		return result;	
	}
	
	/// <summary>
	/// Example: with A (msgId 5) queued, another sender with msgId 5 is not added, while SendMsg(C,
	/// true) gives [C, A]; sendNext runs either way.
	/// </summary>
	public void SendMsg(IRemoteSender sender,bool isSendFirst=false)
	{
		//如果已存在 则不需要再添加到发送队列中
		if(!checkIsInList(sender))
		{		
			if(isSendFirst)
				mWattingSenderList.Insert(0, sender);
			else
				mWattingSenderList.Add(sender);
		}		

		sendNext();
	}
    
	private void sendNext()
	{
		if(isSending || isConnecting)
			return;
		
		if(mWattingSenderList.Count>0)
		{
			if(isConnected)
			{
				isSending = true;
				
				IRemoteSender sender = mWattingSenderList[0];
				
				if(sender.msgId != (int)MsgResquestEnum.HandClickInheart 
					&& sender.msgId != (int)MsgResquestEnum.MarkReq
					&& sender.msgId != (int)MsgResquestEnum.ProtoHeartBeat
					&& sender.msgId != (int)MsgResquestEnum.FuncClick
					&& sender.msgId != (int)MsgResquestEnum.TaskClick
				)
					Common.facade.SendNotification("game_server_send");

				
				byte[] msgByte = BinaryProtocol.EncodeRemoteMessage(sender);
				
				// Removed before Send, so checkIsInList no longer sees it and the same msgId can
				// be queued again while its reply is pending.
				mWattingSenderList.RemoveAt(0);

				lastSenderCache = sender;
				
				this.Send(msgByte); //收发异步中的发送

				// Returns at once because isSending is now true; the rest of the queue goes out
				// one at a time from decodeRemoteMessage.
				sendNext();
			}
			else
			{
				// The handler is re-registered before connecting so the new connection reports
				// GSConnected and failures back to this class.
				RegisterDecoder();
				isConnecting = true;
				this.Close();				
				this.Connect(Common.lastIP,Common.lastPort,false);
			}
		}
	}

	void OnApplicationQuit()
	{
		Close();
	}
	
	private IRemoteSender lastSenderCache;
}
