/*
 * Keeps the client-side chat state: five message lists, counts of the entries added by the latest
 * server push, battle overlay text lines and free horn counts. The constructor registers the model
 * with the facade, which hands the notices named in _noticeList to NotifyHandler. Each handler
 * parses its payload, updates lists and counters, and then posts an mv_ notification for the
 * views. The Do* methods only send requests, and their results arrive later through the handlers.
 * DoGetChatCountAsk stores its type in lastType, and the count reply reads lastType to pick which
 * free-times field to update.
 */
using System;
using System.Collections.Generic;
using Game.FrameWork.Core;
using Game.FrameWork.Interfaces;

public class ChatModel : Model, INoticeResponder
{
	public ChatModel()
	{
		// Registration happens in the constructor, so each instance starts receiving notices as
		// soon as it is built.
		Common.facade.RegisterResponder(this);
	}
	public const string NAME = "ChatModel";

	/// <summary>
	/// These counters hold how many entries of a tunnel the last push added, not the length of a
	/// list. Handlers zero them before counting a new push.
	/// </summary>
	private int mGuildNum = 0;
	private int mWorldNum = 0;
	private int mSysLoopNum = 0;
	private int mSysOnceNum = 0;
	private int mHornNum = 0;
	private int mPmNum = 0;
	private List<ChatVO> mGuildChatList = new List<ChatVO>();
	private List<ChatVO> mWorldChatList = new List<ChatVO>();
	private List<ChatVO> mSysOnceChatList = new List<ChatVO>();
	private List<ChatVO> mHornChatList = new List<ChatVO>();
	private List<ChatVO> mSysLoopList = new List<ChatVO>();
	private List<ChatVO> mPmChatList = new List<ChatVO>();
	private List<string> mSysOnceShowInBattle = new List<string>();
	private List<string> mSysLoopShowInBattle = new List<string>();
	private List<string> mHornShowInBattle = new List<string>();

	private int mWorldFreeTimes = 0;	// 世界喇叭免费次数
	private int mGuildFreeTimes = 0;	// 公会喇叭免费次数
	private int mHornFreeTimes = 0;		// 公告喇叭免费次数

	/// <summary>
	/// magNumMax caps the world, guild and private lists, and magHornNumMax caps the horn list
	/// alone. The system lists have no cap in this class.
	/// </summary>
	public int magNumMax = 30;
	public int magHornNumMax = 30;

	/// <summary>
	/// Holds the tunnel type of the most recent DoGetChatCountAsk. Only the values 1, 2 and 4 route
	/// a count reply to a field.
	/// </summary>
	private int lastType = 0;

	/// <summary>
	/// These start at -1 and an empty name. This class only stores them.
	/// </summary>
	public long pmRoleId = -1;		// 传入的roleId
	public string pmRoleName = string.Empty;

	/// <summary>
	/// The getters return the live lists, so callers see later changes and can also change the
	/// lists.
	/// </summary>
	public List<ChatVO> guildChatList
	{
		get { return mGuildChatList; }
	}
	public List<ChatVO> worldChatList
	{
		get { return mWorldChatList; }
	}
	public List<ChatVO> sysOnceChatList
	{
		get { return mSysOnceChatList; }
	}
	public List<ChatVO> hornChatList
	{
		get { return mHornChatList; }
	}
	public List<ChatVO> sysLoopList
	{
		get { return mSysLoopList; }
	}
	public List<ChatVO> pmChatList
	{
		get { return mPmChatList; }
	}
	public List<string> sysOnceShowInBattle
	{
		get { return mSysOnceShowInBattle; }
	}
	public List<string> sysLoopShowInBattle
	{
		get { return mSysLoopShowInBattle; }
	}
	public List<string> hornShowInBattle
	{
		get { return mHornShowInBattle; }
	}


	/// <summary>
	/// Views may overwrite these counters through the setters, but a handler that zeroes a counter
	/// discards any such value.
	/// </summary>
	public int guildNum
	{		// 未查看留言数量
		get { return mGuildNum; }
		set { mGuildNum = value; }
	}
	public int worldNum
	{	// 总留言数量
		get { return mWorldNum; }
		set { mWorldNum = value; }
	}
	public int sysLoopNum
	{
		get { return mSysLoopNum; }
		set { mSysLoopNum = value; }
	}
	public int sysOnceNum
	{
		get { return mSysOnceNum; }
		set { mSysOnceNum = value; }
	}
	public int hornNum
	{
		get { return mHornNum; }
		set { mHornNum = value; }
	}
	public int pmNum
	{
		get { return mPmNum; }
		set { mPmNum = value; }
	}

	/// <summary>
	/// Only onGetChatCountBack updates these values, choosing the field by lastType.
	/// </summary>
	public int wordFreeTimes
	{
		get { return mWorldFreeTimes; }
	}

	public int guildFreeTimes
	{
		get { return mGuildFreeTimes; }
	}
	public int hornFreeTimes
	{
		get { return mHornFreeTimes; }
	}

	/// <summary>
	/// These names are returned to the facade by NotificationList, and they match the eight cases
	/// in NotifyHandler one for one.
	/// </summary>
	private IList<string> _noticeList = new string[] {
		"remote_notice_ChatBack", "remote_notice_ChatListBack", "remote_notice_GetChatCountBack","remote_notice_SendSmallRadioInfo","remote_notice_SendPicRadioInfo","remote_notice_SendSystemRadioInfo","remote_notice_BuyRadioBack","remote_notice_SendPrivateChatBack"
	};

	public IList<string> NotificationList()
	{
		return _noticeList;
	}

	private string selfNick = string.Empty;

	public void NotifyHandler(INotification note)
	{
		// Every case casts the body with "as", so a body of another type reaches its handler as
		// null.
		switch (note.Type)
		{
			case "remote_notice_ChatBack":
				onChatback(note.Body as RemoteMessageVO);
				break;
			case "remote_notice_ChatListBack":
				onChatListBack(note.Body as RemoteMessageVO);
				break;
			case "remote_notice_GetChatCountBack":
				onGetChatCountBack(note.Body as RemoteMessageVO);
				break;
			case "remote_notice_SendSmallRadioInfo":
				onSendRadioInfo(note.Body as RemoteMessageVO);
				break;
			case "remote_notice_BuyRadioBack":
				onBuyRadioBack(note.Body as RemoteMessageVO);
				break;
			case "remote_notice_SendPicRadioInfo":
				onSendPicRadioInfo(note.Body as RemoteMessageVO);
				break;
			case "remote_notice_SendSystemRadioInfo":
				onSendSystemRadioInfo(note.Body as RemoteMessageVO);
				break;
			case "remote_notice_SendPrivateChatBack":
				onSendPrivateChatBack(note.Body as RemoteMessageVO);
				break;
		}
	}


	/// <summary>
	/// In each battle overlay line, l_color colors the label and h_color colors the message text.
	/// </summary>
	string l_color = "[D7AF00]";
	string h_color = "[ffffff]";

	/// <summary>
	/// 木桶播报
	/// </summary>
	/// <param name="data"></param>
	private void onSendPicRadioInfo(RemoteMessageVO data)
	{
		// This handler rebuilds the overlay lines and the counter from this push, but it only
		// appends to mSysOnceChatList, so earlier entries stay. radioInfo and cosDiyPicList are
		// read at the same index, so the picture list needs at least as many entries.
		GS2CSendPicRadioInfo st = data.MsgData as GS2CSendPicRadioInfo;
		if (data.ErrorCode == ErrorCode.SUCCESS)
		{
			mSysOnceShowInBattle.Clear();
			mSysOnceNum = 0;
			for (int i = 0; i < st.radioInfo.Count; i++)
			{
				ChatVO cva = ChatVO.Parse(st.radioInfo[i], st.cosDiyPicList[i]);	// 创建角色头像
				string battleText;
				// Only tunnel 3 entries are kept; entries from other tunnels are parsed and then
				// dropped.
				if (cva.tunnel == 3)
				{
					mSysOnceChatList.Add(cva);
					mSysOnceNum++;
					// For example, content "Hi" gives l_color, the translated m_sys_tip, ": ",
					// h_color and then "Hi".
					battleText = l_color + Lang.Get("m_sys_tip") + ": " + h_color + cva.content;
					mSysOnceShowInBattle.Add(battleText);
				}
			}
			Common.facade.SendNotification("mv_send_radio_info_succ");
		}
	}

	/// <summary>
	/// 系统以上播报：醒目播报
	/// </summary>
	/// <param name="data"></param>
	private void onSendSystemRadioInfo(RemoteMessageVO data)
	{
		GS2CSendSystemRadioInfo st = data.MsgData as GS2CSendSystemRadioInfo;
		if (data.ErrorCode == ErrorCode.SUCCESS)
		{
			mSysLoopShowInBattle.Clear();
			// The times of the previous loop list are saved before the list is cleared, so
			// mSysLoopNum counts only messages whose time is new. For example, old times {100,
			// 200} and new times {200, 300} give a count of 1.
			List<long> tempTime = new List<long>();
			for (int i = 0; i < mSysLoopList.Count; i++)
			{
				tempTime.Add(mSysLoopList[i].time);
			}
			mSysLoopList.Clear();

			mSysLoopNum = 0;
			for (int i = 0; i < st.radioInfo.Count; i++)
			{
				ChatVO cva = ChatVO.Parse(st.radioInfo[i], st.cosDiyPicList[i]);	// 创建角色头像
				string battleText;
				if (cva.tunnel == 3)
				{
					// Every tunnel 3 entry is added back to the list and the overlay, whether its
					// time is new or not; only the counter depends on the saved times.
					mSysLoopList.Add(cva);
					if (!tempTime.Contains(cva.time))
						mSysLoopNum++;
					battleText = l_color + Lang.Get("m_sys_tip") + ": " + h_color + cva.content;
					mSysLoopShowInBattle.Add(battleText);
				}
			}
			Common.facade.SendNotification("mv_send_radio_info_succ");
		}
	}

	/// <summary>
	/// 小喇叭播报
	/// </summary>
	/// <param name="data"></param>
	private void onSendRadioInfo(RemoteMessageVO data)
	{
		// The horn list keeps up to magHornNumMax entries across pushes, while the overlay lines
		// and mHornNum cover only this push.
		GS2CSendSmallRadioInfo st = data.MsgData as GS2CSendSmallRadioInfo;
		if (data.ErrorCode == ErrorCode.SUCCESS)
		{
			mHornShowInBattle.Clear();
			mHornNum = 0;
			for (int i = 0; i < st.radioInfo.Count; i++)
			{
				ChatVO cva = ChatVO.Parse(st.radioInfo[i], st.cosDiyPicList[i]);	// 创建角色头像
				string battleText;
				if (cva.tunnel == 4)
				{
					// With 30 entries and the default cap of 30, index 0 is removed first, so the
					// list is back at 30 after Add.
					if (mHornChatList.Count >= magHornNumMax)
					{
						mHornChatList.RemoveAt(0);
					}
					mHornChatList.Add(cva);
					mHornNum++;
					// Horn lines use the sender's name as the label instead of the system tip.
					battleText = l_color + cva.speaker + ": " + h_color + cva.content;
					mHornShowInBattle.Add(battleText);
				}
			}
			Common.facade.SendNotification("mv_send_radio_info_succ");
		}
	}

	/// <summary>
	/// 购买喇叭
	/// </summary>
	/// <param name="data"></param>
	private void onBuyRadioBack(RemoteMessageVO data)
	{
		// Only a zero error code posts mv_buy_radio_succ; other codes post nothing.
		if (data.ErrorCode == 0)
		{
			Common.facade.SendNotification("mv_buy_radio_succ");
		}
	}

	/// <summary>
	/// 购买喇叭
	/// </summary>
	/// <param name="content"></param>
	public void DoBuyRadioAsk(string content)
	{
		C2GSBuyRadioAsk js = new C2GSBuyRadioAsk(content);
		Common.gServer.SendMsg(js, false);
	}

	/// <summary>
	/// 剩余免费喇叭次数处理
	/// </summary>
	/// <param name="data"></param>
	private void onGetChatCountBack(RemoteMessageVO data)
	{
		GS2CGetChatCountBack st = data.MsgData as GS2CGetChatCountBack;
		if (data.ErrorCode == ErrorCode.SUCCESS)
		{
			// Any other lastType updates no field, but the success notification is still posted.
			if (lastType == 1)
			{
				mWorldFreeTimes = st.count;
			}
			else if (lastType == 2)
			{
				mGuildFreeTimes = st.count;
			}
			else if (lastType == 4)
			{
				mHornFreeTimes = st.count;
			}
			Common.facade.SendNotification("mv_get_chat_count_succ");
		}
	}
	/// <summary>
	/// 剩余免费喇叭次数
	/// </summary>
	/// <param name="type"></param>
	public void DoGetChatCountAsk(int type)
	{
		// lastType is set before the send so that the reply handler can tell which field the count
		// belongs to.
		lastType = type;
		C2GSGetChatCountAsk js = new C2GSGetChatCountAsk(type);
		Common.gServer.SendMsg(js, false);
	}

	/// <summary>
	/// 发送留言审核通过则直接收到gs发送该消息
	/// </summary>
	/// <param name="data"></param>
	private void onChatListBack(RemoteMessageVO data)
	{
		// All five counters are zeroed and then recounted by tunnel for this push. The world,
		// guild, horn and private lists keep their older entries up to their caps.
		GS2CChatListBack st = data.MsgData as GS2CChatListBack;
		if (data.ErrorCode == ErrorCode.SUCCESS)
		{
			mGuildNum = 0;
			mWorldNum = 0;
			mHornNum = 0;
			mPmNum = 0;
			mSysOnceNum = 0;

			for (int i = 0; i < st.chatList.Count; i++)
			{
				ChatVO vo = ChatVO.Parse(st.chatList[i], st.cosDiyPicList[i]);	// 创建cos头像
				// Tunnels without a case are skipped, and mSysLoopList is never touched here.
				switch (vo.tunnel)
				{
					case 1:
						// World, guild, horn and private lists drop the oldest entry at index 0 to stay
						// at magNumMax.
						if (mWorldChatList.Count >= magNumMax)
						{
							mWorldChatList.RemoveAt(0);
						}
						mWorldChatList.Add(vo);
						mWorldNum++;
						break;
					case 2:
						if (mGuildChatList.Count >= magNumMax)
						{
							mGuildChatList.RemoveAt(0);
						}
						mGuildChatList.Add(vo);
						mGuildNum++;
						break;
					case 4:
						if (mHornChatList.Count >= magHornNumMax)
						{
							mHornChatList.RemoveAt(0);
						}
						mHornChatList.Add(vo);
						mHornNum++;
						break;
					case 3:
						// mSysOnceNum was zeroed above, so the first tunnel 3 entry clears the old
						// list and later ones append. A push with no tunnel 3 entries leaves the
						// list unchanged.
						if (mSysOnceNum == 0)
						{
							mSysOnceChatList.Clear();
						}
						mSysOnceChatList.Add(vo);
						mSysOnceNum++;
						break;
					case 5:
						if (mPmChatList.Count >= magNumMax)
						{
							mPmChatList.RemoveAt(0);
						}
						mPmChatList.Add(vo);
						mPmNum++;
						break;
				}
			}
			Common.facade.SendNotification("mv_get_chat_list_succ");
		}
	}

	/// <summary>
	/// 请求列表
	/// </summary>
	public void DoChatListAsk(int type)
	{
		// Types 1 and 2 set the world or guild flag in ClientSocketState before the request is
		// sent. Other types send without touching these flags.
		if (type == 1)
		{
			ClientSocketState.worldTalkNewState = 1;
		}
		else if (type == 2)
		{
			ClientSocketState.guildTalkNewState = 1;
		}

		C2GSChatListAsk js = new C2GSChatListAsk(type);
		Common.gServer.SendMsg(js, false);
	}

	/// <summary>
	/// 发送私聊回馈
	/// </summary>
	/// <param name="data"></param>
	private void onSendPrivateChatBack(RemoteMessageVO data)
	{
		if (data.ErrorCode == ErrorCode.SUCCESS)
		{
			Common.facade.SendNotification("mv_send_private_chat_succ");
		}
	}

	/// <summary>
	/// 发送私聊
	/// </summary>
	/// <param name="roleId"></param>
	/// <param name="content"></param>
	public void DoSendPrivateChatAsk(long roleId, string content)
	{
		// The private-chat flag is set before sending, just as DoChatListAsk does for world and
		// guild.
		ClientSocketState.pmTalkNewState = 1;

		C2GSSendPrivateChatAsk js = new C2GSSendPrivateChatAsk(roleId, content);
		Common.gServer.SendMsg(js, false);
	}

	private void onChatback(RemoteMessageVO data)
	{
		if (data.ErrorCode == ErrorCode.SUCCESS)
		{
			Common.facade.SendNotification("mv_chat_back_succ");
		}
	}

	/// <summary>
	/// 发送留言请求，用于服务器审核
	/// </summary>
	/// <param name="content"></param>
	public void DoChatAsk(string content, int tunnel)
	{
		// Nothing is added to the local lists here; the lists change only when a list push is
		// handled.
		C2GSChatAsk js = new C2GSChatAsk(content, tunnel);
		Common.gServer.SendMsg(js, false);
	}
}
