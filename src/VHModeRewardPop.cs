using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;

/// <summary>
/// Challenge-mode results: time survived, kills, coins, exp and rank. Opened with the round's reward, or with
/// null when a reward still waits on the server, which is then asked for.
/// </summary>
public class VHModeRewardPop : GWindow, INoticeResponder
{
	public UILabel m_txt_time;
	public UILabel m_txt_kill;
	public UILabel m_txt_coin;
	public UILabel m_txt_exp;
	public UILabel m_txt_rank;
	public GameObject m_btn_close;

	private BattleModel mBattleModel;

	private IList<string> _noticeList = new string[] { BattleNote.MV_VH_MODE_REWARD_SUCC };

	void Awake()
	{
		mBattleModel = Common.facade.RetrieveModel(BattleModel.NAME) as BattleModel;
		UIEventListener.Get(m_btn_close).onClick = onCloseClick;
	}

	private void onCloseClick(GameObject go)
	{
		Common.ui.ClosePopUpWinByName(winName);
		// Opened over the emptied battle view, the way back is the main window.
		Common.ui.SwitchWin("UI/Main/MainUIWin", null, true, false);
	}

	public IList<string> NotificationList()
	{
		return _noticeList;
	}

	public void NotifyHandler(INotification note)
	{
		if (note.Type == BattleNote.MV_VH_MODE_REWARD_SUCC) {
			setInfo(note.Body as Hashtable);
		}
	}

	public override void OnShow(object data = null)
	{
		if (data == null) {
			mBattleModel.DoGetVHModeRewardAsk();
		} else {
			setInfo(data as Hashtable);
		}
	}

	private void setInfo(Hashtable ht)
	{
		m_txt_time.text = MyTools.TimeFormat((int)ht["time"]);
		m_txt_kill.text = ht["killNum"].ToString();
		m_txt_coin.text = ht["coin"].ToString();
		m_txt_exp.text = ht["exp"].ToString();
		m_txt_rank.text = Lang.Get("m_txt_rank_tip", ht["rank"]);
	}
}
