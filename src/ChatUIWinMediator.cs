/*
 * Shows the chat list of the current tab, takes input and sends it on that tab's tunnel, and keeps
 * a free-use count label. showTab sets curTab, draws the cached list and asks the chat model for
 * fresh data. The model's success notes then arrive in NotifyHandler, which redraws the list or
 * the count. Every tunnel number comes from the tunnels table, indexed by the tab's int value.
 */
using System.Collections.Generic;
using Game.FrameWork.Interfaces;
using UnityEngine;

/// <summary>
/// Chat panel of the top bar: world, private and horn lists from the chat model and a send line.
/// NavigationWin adds it and calls OnShow/OnHide itself, so it registers itself; closing only hides it.
/// </summary>
public class ChatUIWinMediator : GWindow, INoticeResponder
{
	public GameObject m_btn_close;
	public GameObject m_btn_world;
	public GameObject m_btn_pm;
	public GameObject m_btn_horn;
	public GameObject m_btn_send;
	public UIInput m_input;
	public UILabel m_txt_pm_name;
	public UILabel m_txt_free;
	public UIGrid m_grid_list;

	private ChatModel mChatModel;
	private EChatTab curTab;
	// Tunnel of each EChatTab: world 1, guild 2, horn 4, pm 5.
	private static readonly int[] tunnels = { 1, 2, 4, 5 };
	private IList<string> _noticeList = new string[] {
		ChatNote.VV_OPEN_CHAT_WIN_CHANGE, ChatNote.MV_GET_CHAT_LIST_SUCC, ChatNote.MV_GET_CHAT_COUNT_SUCC,
		ChatNote.MV_CHAT_BACK_SUCC, ChatNote.MV_BUY_RADIO_SUCC, ChatNote.MV_SEND_RADIO_INFO_SUCC
	};

	void Awake()
	{
		mChatModel = Common.facade.RetrieveModel(ChatModel.NAME) as ChatModel;
		UIEventListener.Get(m_btn_close).onClick = onCloseClick;
		UIEventListener.Get(m_btn_world).onClick = delegate { showTab(EChatTab.world); };
		UIEventListener.Get(m_btn_pm).onClick = delegate { showTab(EChatTab.pm); };
		UIEventListener.Get(m_btn_horn).onClick = delegate { showTab(EChatTab.horn); };
		UIEventListener.Get(m_btn_send).onClick = onSendClick;
	}

	public IList<string> NotificationList()
	{
		return _noticeList;
	}

	public void NotifyHandler(INotification note)
	{
		switch (note.Type)
		{
			case ChatNote.VV_OPEN_CHAT_WIN_CHANGE:
				// The note body must be a boxed int tab value. Because the close button only hides
				// the object and keeps the responder, this note can show the panel again after a
				// close.
				showTab((EChatTab)(int)note.Body);
				break;
			case ChatNote.MV_CHAT_BACK_SUCC:
			case ChatNote.MV_BUY_RADIO_SUCC:
				// After a send or a horn purchase, the remaining free count is asked again for the
				// current tab's tunnel; on the pm tab this is tunnel 5.
				mChatModel.DoGetChatCountAsk(tunnels[(int)curTab]);
				break;
			case ChatNote.MV_GET_CHAT_COUNT_SUCC:
				// Any tab other than horn or guild, the pm tab included, shows wordFreeTimes.
				m_txt_free.text = (curTab == EChatTab.horn ? mChatModel.hornFreeTimes : curTab == EChatTab.guild ? mChatModel.guildFreeTimes : mChatModel.wordFreeTimes).ToString();
				break;
			default:
				// The list success and radio info notes fall through here and redraw the list from
				// the model's cached data.
				updateList();
				break;
		}
	}

	public override void OnShow(object data = null)
	{
		Common.facade.RegisterResponder(this);
		// The data must be a boxed int tab value; a null data fails the unbox.
		showTab((EChatTab)(int)data);
	}

	public override void OnHide()
	{
		Common.facade.RemoveResponder(this);
		Common.facade.SendNotification(ChatNote.VV_CHAT_PANEL_HIDE, true);
	}

	void onCloseClick(GameObject go)
	{
		// Only deactivates the object. Unlike OnHide, it leaves the responder registered, so notes
		// keep arriving.
		gameObject.SetActive(false);
		Common.facade.SendNotification(ChatNote.VV_CHAT_PANEL_HIDE, true);
	}

	void showTab(EChatTab tab)
	{
		curTab = tab;
		gameObject.SetActive(true);
		m_txt_pm_name.text = tab == EChatTab.pm ? mChatModel.pmRoleName : string.Empty;
		// The count is cleared until MV_GET_CHAT_COUNT_SUCC fills it in again.
		m_txt_free.text = string.Empty;
		// The cached list is drawn at once. The list ask that follows redraws it when
		// MV_GET_CHAT_LIST_SUCC arrives.
		updateList();
		mChatModel.DoChatListAsk(tunnels[(int)tab]);
		// No free count is asked for the pm tab, so its label stays empty until a send or purchase
		// triggers a count ask.
		if (tab != EChatTab.pm)
		{
			mChatModel.DoGetChatCountAsk(tunnels[(int)tab]);
		}
		Common.facade.SendNotification(ChatNote.VV_CHAT_PANEL_HIDE, false);
	}

	void onSendClick(GameObject go)
	{
		string text = m_input.value;
		if (text == string.Empty)
		{
			return;
		}
		// The pm tab sends to the model's pmRoleId, the horn tab buys a radio with the text, and
		// world or guild chat on the tab's tunnel.
		if (curTab == EChatTab.pm)
		{
			mChatModel.DoSendPrivateChatAsk(mChatModel.pmRoleId, text);
		}
		else if (curTab == EChatTab.horn)
		{
			mChatModel.DoBuyRadioAsk(text);
		}
		else
		{
			mChatModel.DoChatAsk(text, tunnels[(int)curTab]);
		}
		// The input is cleared as soon as the ask is made, without waiting for the server's reply.
		m_input.value = string.Empty;
	}

	/// <summary>
	/// Rows of the current tab's list; what is shown counts as read.
	/// </summary>
	void updateList()
	{
		List<ChatVO> list;
		switch (curTab)
		{
			// Each case also zeroes that tab's unread counter. For example, with worldNum at 3,
			// showing the world tab sets it to 0.
			case EChatTab.pm: list = mChatModel.pmChatList; mChatModel.pmNum = 0; break;
			case EChatTab.horn: list = mChatModel.hornChatList; mChatModel.hornNum = 0; break;
			case EChatTab.guild: list = mChatModel.guildChatList; mChatModel.guildNum = 0; break;
			default: list = mChatModel.worldChatList; mChatModel.worldNum = 0; break;
		}
		// Rows are rebuilt from scratch each time, one ChatItem label per entry. For example, an
		// entry with speaker A and content hi reads "A: hi".
		MyTools.DestroyChildren(m_grid_list.gameObject);
		for (int i = 0; i < list.Count; i++)
		{
			Common.res.AddChildLocal(m_grid_list.gameObject, "UI/Chat/ChatItem").GetComponent<UILabel>().text = list[i].speaker + ": " + list[i].content;
		}
		// Asks the grid to lay out the new rows.
		m_grid_list.repositionNow = true;
	}
}
