using UnityEngine;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;

/// <summary>
/// Buys a pack of coins with gems; the server takes the gems (or refuses with its error tip) and adds the coins.
/// </summary>
public class BuyCoinPopWin : GWindow, INoticeResponder {
	// Gems per pack; the server gives 100 coins a gem.
	private const int PACK_RMB = 10;

	public UILabel m_txt_cost;
	public UILabel m_txt_coin;
	public GameObject m_btn_buy;
	public GameObject m_btn_close;

	private ActivityModel mActivityModel;

	private IList<string> _noticeList = new string[] { ActivityNote.MV_BUY_COIN_SUCC };

	void Awake() {
		mActivityModel = Common.facade.RetrieveModel(ActivityModel.NAME) as ActivityModel;
		UIEventListener.Get(m_btn_buy).onClick = go => mActivityModel.DoBuyCoinAsk(PACK_RMB);
		UIEventListener.Get(m_btn_close).onClick = go => Common.ui.ClosePopUpWinByName(winName);
	}

	public override void OnShow(object data = null) {
		m_txt_cost.text = PACK_RMB.ToString();
		m_txt_coin.text = (PACK_RMB * 100).ToString();
	}

	public IList<string> NotificationList() {
		return _noticeList;
	}

	public void NotifyHandler(INotification note) {
		Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("buy_succ_tip"));
	}
}
