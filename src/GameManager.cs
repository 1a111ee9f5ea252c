using System.Collections.Generic;
using Game.FrameWork.Interfaces;

/// <summary>
/// Turns the player-state int that follows every reply into the ClientSocketState flags and their
/// update notices, keeps the network modal up while a request waits outside the battle view, and logs
/// in again after a role is created.
/// </summary>
public class GameManager : INoticeResponder
{
	private static GameManager instance;
	private static int noNewState;

	private IList<string> _noticeList = new string[]{
		GameNote.GAME_PLAYERINFO_STATE_CHANGE,
		GameNote.GAME_SERVER_SEND,
		GameNote.GAME_SERVER_RECIVE,
		GameNote.GAME_SERVER_TIMEOUT,
		GameNote.GAME_SYS_ERR,
		InfoNote.MV_CREATE_ROLE_SUCC,
	};

	public static GameManager Instance()
	{
		if (instance == null) {
			instance = new GameManager();
			Common.facade.RegisterResponder(instance);
		}
		return instance;
	}

	public IList<string> NotificationList()
	{
		return _noticeList;
	}

	public void NotifyHandler(INotification note)
	{
		switch (note.Type) {
		case GameNote.GAME_PLAYERINFO_STATE_CHANGE: onStateChange((int)note.Body); break;
		// The battle view watches the link itself (its moves get no reply), so the overlay stays out of it.
		case GameNote.GAME_SERVER_SEND: if (!Common.isInBattleWin) Common.ui.ShowNetWorkModal(); break;
		case GameNote.GAME_SERVER_RECIVE: Common.ui.HideNetWorkModal(); break;
		case GameNote.GAME_SYS_ERR: Common.ui.HideNetWorkModal(); break;
		case GameNote.GAME_SERVER_TIMEOUT: onServerTimeout(); break;
		case InfoNote.MV_CREATE_ROLE_SUCC: infoModel().checkLogin(); break;
		}
	}

	InfoModel infoModel()
	{
		return (InfoModel)Common.facade.RetrieveModel(InfoModel.NAME);
	}

	// The request got no reply: free the pipe and offer a new login.
	void onServerTimeout()
	{
		Common.ui.HideNetWorkModal();
		Common.gServer.resetConnection();
		Confirm.ShowConfirm(onReConnect, Lang.Get("txt_loss_connect"), Lang.Get("txt_reconnect"));
	}

	void onReConnect()
	{
		infoModel().DoLinkLoginServer();
	}

	void onStateChange(int state)
	{
		if (setFlag(ref ClientSocketState.gm_player_equip_update, ref noNewState, state, 0))
			send(GameNote.GM_PLAYER_EQUIP_UPDATE);
		if (setFlag(ref ClientSocketState.gm_player_head_update, ref noNewState, state, 1))
			send(GameNote.GM_PLAYER_HEAD_UPDATE);
		if (setFlag(ref ClientSocketState.gm_player_follow_update, ref ClientSocketState.followNewState, state, 2)
			| setFlag(ref ClientSocketState.gm_player_fans_update, ref ClientSocketState.fansNewState, state, 3)
			| setFlag(ref ClientSocketState.gm_player_chouren_update, ref ClientSocketState.chourenNewState, state, 4)
			| setFlag(ref ClientSocketState.gm_player_hufen_update, ref ClientSocketState.hufenNewState, state, 5))
			send(GameNote.GM_PLAYER_FRIEND_UPDATE);
		if (setFlag(ref ClientSocketState.gm_player_notice_update, ref ClientSocketState.noticeNewState, state, 6))
			send(GameNote.GM_PLAYER_NOTICE_UPDATE);
		if (setFlag(ref ClientSocketState.gm_player_team_update, ref ClientSocketState.teamNewState, state, 7)
			| setFlag(ref ClientSocketState.gm_player_msg_update, ref ClientSocketState.msgNewState, state, 8))
			send(GameNote.GM_PLAYER_TEAM_UPDATE);
		if (setFlag(ref ClientSocketState.gm_player_change_nick_update, ref noNewState, state, 9))
			send(GameNote.GM_PLAYER_ACHIEVEMENT_UPDATE);
		if (setFlag(ref ClientSocketState.gm_player_gs_reward_update, ref ClientSocketState.gsRewardUpdateState, state, 10))
			send(GameNote.GM_PLAYER_GS_REWARD_UPDATE);
		if (setFlag(ref ClientSocketState.gm_player_world_talk_update, ref ClientSocketState.worldTalkNewState, state, 11)
			| setFlag(ref ClientSocketState.gm_player_guild_talk_update, ref ClientSocketState.guildTalkNewState, state, 12)
			| setFlag(ref ClientSocketState.gm_player_pm_talk_update, ref ClientSocketState.pmTalkNewState, state, 13))
			send(GameNote.GM_PLAYER_TALK_UPDATE);
		if (setFlag(ref ClientSocketState.gm_player_mail_update, ref ClientSocketState.mailNewState, state, 14))
			send(GameNote.GM_PLAYER_MAIL_UPDATE);
		if (setFlag(ref ClientSocketState.gm_player_chest_update, ref noNewState, state, 15))
			send(GameNote.GM_PLAYER_CHEST_UPDATE);
		if (setFlag(ref ClientSocketState.gm_player_item_update, ref noNewState, state, 16))
			send(GameNote.GM_PLAYER_ITEM_UPDATE);
	}

	/// <summary>
	/// Sets a flag from its bit; a bit the player has already seen (newState 1) stays hidden until the
	/// server clears it. Returns true when the flag changed.
	/// </summary>
	static bool setFlag(ref int flag, ref int newState, int state, int bit)
	{
		int value = MyTools.BitFieldValue(state, bit);
		if (value == 0) {
			newState = 0;
		} else if (newState == 1) {
			value = 0;
		}
		bool changed = flag != value;
		flag = value;
		return changed;
	}

	void send(string type)
	{
		Common.facade.SendNotification(type);
	}
}
