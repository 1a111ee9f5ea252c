using UnityEngine;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;

/// <summary>
/// The chests (magic boxes) with the copies owned. Opening one asks the server first, then shows its
/// rewards in RewardListPopWin; the sign-in button opens the seven-day pop.
/// </summary>
public class ChestUIWin : GWindow, INoticeResponder {
	public GameObject m_btn_back;
	public GameObject m_btn_sign;
	public UIGrid m_grid_list;

	private ActivityModel mActivityModel;
	private InfoModel mInfoModel;
	private ChestVO mOpenVO;

	private IList<string> _noticeList = new string[] { ActivityNote.MV_GET_MAGIC_BOX_SUCC, ActivityNote.MV_BUY_MAGIC_BOX_SUCC, ActivityNote.MV_BUY_MAGIC_BOX_FAIL };

	void Awake() {
		mActivityModel = Common.facade.RetrieveModel(ActivityModel.NAME) as ActivityModel;
		mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
		UIEventListener.Get(m_btn_back).onClick = go => Common.ui.SwitchWin("UI/Main/MainUIWin");
		UIEventListener.Get(m_btn_sign).onClick = go => Common.ui.OpenPopUpWindow("UI/Activity/SevenDayPop", false);
	}

	public override void OnShow(object data = null) {
		mOpenVO = null;
		mActivityModel.DoGetMagicBoxAsk();
	}

	public IList<string> NotificationList() {
		return _noticeList;
	}

	public void NotifyHandler(INotification note) {
		switch (note.Type) {
		case ActivityNote.MV_GET_MAGIC_BOX_SUCC:
			updateList();
			break;
		case ActivityNote.MV_BUY_MAGIC_BOX_SUCC:
			// Only the chest opened here; the reward pop's own purchases replay there.
			if (mOpenVO != null)
				Common.ui.OpenPopUpWindow("UI/Activity/RewardListPopWin", mOpenVO);
			mOpenVO = null;
			break;
		case ActivityNote.MV_BUY_MAGIC_BOX_FAIL:
			mOpenVO = null;
			break;
		}
	}

	void updateList() {
		MyTools.DestroyChildren(m_grid_list.gameObject);
		foreach (ChestVO vo in mActivityModel.chestList) {
			Transform row = Common.res.AddChildLocal(m_grid_list.gameObject, "UI/Activity/ChestItem").transform;
			row.Find("m_txt_count").GetComponent<UILabel>().text = vo.num > 0 ? Lang.Get("m_open_tip", vo.num) : vo.local.price.ToString();
			row.Find("m_s_type").GetComponent<UISprite>().spriteName = vo.local.type == 0 ? "jinb" : "zuans";
			UIEventListener.Get(row.Find("m_btn_open").gameObject).onClick = go => onOpenClick(vo);
		}
		m_grid_list.repositionNow = true;
	}

	/// <summary>
	/// An owned copy opens at once; an rmb chest without copies is checked and confirmed as in RewardListPopWin.
	/// </summary>
	void onOpenClick(ChestVO vo) {
		if (mOpenVO != null)
			return;
		if (vo.local.type == 1 && vo.num <= 0) {
			if (mInfoModel.selfRoleVO.rmb < vo.local.price) {
				Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("rmb_less_tip"));
				return;
			}
			Alert.ShowAlert(isOk => { if (isOk == 1) open(vo); }, Lang.Get("m_buy_chest_tip", vo.local.price), false);
			return;
		}
		open(vo);
	}

	void open(ChestVO vo) {
		mOpenVO = vo;
		mActivityModel.DoBuyMagicBoxAsk(vo.id);
	}
}
