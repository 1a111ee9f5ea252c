/*
 * Popup for creating a team, paid either with coin or with rmb. Each pay button compares the
 * player's balance to a fixed price. Then createTeam checks the name and asks the team model to
 * create the team, passing 0 for coin and 1 for rmb. The popup closes itself when the model
 * broadcasts the create success notification. The name input is cleared on hide.
 */
using UnityEngine;
using System.Collections;
using Game.FrameWork.Interfaces;
using System.Collections.Generic;

public class CreateTeamPop : GWindow, INoticeResponder {
	public GameObject m_btn_coin;
	public GameObject m_btn_rmb;
	public UILabel m_txt_coin;
	public UILabel m_txt_rmb;
	public GameObject m_btn_close;
	
	public UIInput m_input_name;
	
	/// <summary>
	/// These prices are shown by OnShow and compared to the balance with a strict less-than, so a
	/// balance of exactly 5000 coin passes.
	/// </summary>
	private int costCoin = 5000;
	private int costRmb = 100;
	private TeamModel mTeamModel;
	private InfoModel mInfoModel;

	private IList<string> _noticeList = new List<string>()
	{
		"mv_create_team_succ"
	};
	
	private void Awake()
	{
		mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
		mTeamModel = Common.facade.RetrieveModel("TeamModel") as TeamModel;
		UIEventListener.Get(m_btn_close).onClick = onCloseClick;
		UIEventListener.Get(m_btn_coin).onClick = onCoinClick;
		UIEventListener.Get(m_btn_rmb).onClick = onRmbClick;
	}
	
	void onRmbClick(GameObject go)
	{
		if(mInfoModel.selfRoleVO.rmb < costRmb)
		{
			Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("rmb_less_tip"));
			return ;
		}
		createTeam(1);
	}
	void onCoinClick(GameObject go)
	{
		if(mInfoModel.selfRoleVO.coin < costCoin)
		{
			Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("coin_less_tip"));
			return;
		}
		createTeam(0);
	}
	
	void onCloseClick(GameObject go)
	{
		Common.ui.ClosePopUpWinByName("UI/Team/CreateTeamPop");
	}
	
	void createTeam(int type)
	{
		string teamName = m_input_name.value;
		// The balance is checked before the name, so an empty name with too little coin shows the
		// coin tip, not the name tip.
		if(teamName == string.Empty)
		{
			Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("name_none_tip"));
			return;
		}
		mTeamModel.DoCreateTeamAsk(teamName, type);
	}

	public IList<string> NotificationList()
	{
		return _noticeList;
	}

	public void NotifyHandler(INotification note)
	{
		switch(note.Type)
		{
		case "mv_create_team_succ":
			onCreateTeamSucc();
			break;
		}
	}
	
	void onCreateTeamSucc()
	{
		Common.ui.ClosePopUpWinByName("UI/Team/CreateTeamPop");
	}

	public override void OnShow(object data = null)
	{
		m_txt_coin.text = costCoin.ToString();
		m_txt_rmb.text = costRmb.ToString();
	}
	public override void OnHide()
	{
		m_input_name.value = string.Empty;
	}
}
