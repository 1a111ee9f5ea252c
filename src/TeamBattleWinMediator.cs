/*
 * Drives the group battle panel. Button clicks only send requests through BattleModel. The replies
 * come back as notifications, which NotifyHandler turns into a rebuilt group list, a rebuilt
 * invite list, or a tip after an invite is sent. OnShow registers the panel and draws the group at
 * once, and OnHide unregisters it, so notices reach it only while it is shown.
 */
using UnityEngine;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;

/// <summary>
/// Group battle panel of the main window: shows the group, fills it at random, invites an allowed friend
/// (a click on its row) and leaves it. A sub-window, so it registers itself while shown.
/// </summary>
public class TeamBattleWinMediator : GWindow, INoticeResponder
{
	public GameObject m_btn_close;
	public GameObject m_btn_random;
	public GameObject m_btn_invite;
	public GameObject m_btn_exit;
	public UIGrid m_grid_group;
	public UIGrid m_grid_allow;

	private BattleModel mBattleModel;
	/// <summary>
	/// Maps each invite row object to the roleId it invites; a click hands back that row object as
	/// the key.
	/// </summary>
	private Dictionary<GameObject, long> allowDic = new Dictionary<GameObject, long>();

	private readonly IList<string> _noticeList = new string[]{
		"mv_complete_group_push",
		"mv_exit_group_succ",
		"mv_get_allow_group_succ",
		"mv_invite_group_succ"
	};

	private void Awake()
	{
		mBattleModel = Common.facade.RetrieveModel("BattleModel") as BattleModel;
		UIEventListener.Get(m_btn_close).onClick = onCloseClick;
		UIEventListener.Get(m_btn_random).onClick = onRandomClick;
		UIEventListener.Get(m_btn_invite).onClick = onInviteClick;
		UIEventListener.Get(m_btn_exit).onClick = onExitClick;
	}

	private void onCloseClick(GameObject go)
	{
		Common.facade.SendNotification("vv_close_sub_panel");
	}

	private void onRandomClick(GameObject go)
	{
		mBattleModel.DoRandomTeamAsk();
	}

	private void onInviteClick(GameObject go)
	{
		mBattleModel.DoGetAllowGroupAsk();
	}

	private void onExitClick(GameObject go)
	{
		mBattleModel.DoExitGroupAsk();
	}

	/// <summary>
	/// Invites exactly one role, the one stored for the clicked row by updateAllow.
	/// </summary>
	private void onAllowClick(GameObject go)
	{
		mBattleModel.DoInviteGroupAsk(new List<long> { allowDic[go] });
	}

	public IList<string> NotificationList()
	{
		return _noticeList;
	}

	public void NotifyHandler(INotification note)
	{
		switch (note.Type)
		{
		// Both a completed group and a successful exit redraw the group list from teamBattleList.
		case "mv_complete_group_push":
		case "mv_exit_group_succ":
			updateGroup();
			break;
		case "mv_get_allow_group_succ":
			updateAllow();
			break;
		case "mv_invite_group_succ":
			Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("role_invite_send_tip"));
			break;
		}
	}

	private void updateGroup()
	{
		// Old rows go first so each redraw starts empty. repositionNow then has the grid lay out
		// the new rows on its next Update.
		MyTools.DestroyChildren(m_grid_group.gameObject);
		for (int i = 0; i < mBattleModel.teamBattleList.Count; i++)
		{
			TeamBattleVO vo = mBattleModel.teamBattleList[i];
			UILabel row = Common.res.AddChildLocal(m_grid_group.gameObject, "UI/Battle/TeamBattleItem").GetComponent<UILabel>();
			// The captain tag goes only on the row whose roleId equals groupLeaderId.
			row.text = vo.name + " " + Lang.Get("role_lv_tip", vo.lv) + (vo.roleId == mBattleModel.groupLeaderId ? " " + Lang.Get("captain_tip") : string.Empty);
		}
		m_grid_group.repositionNow = true;
	}

	private void updateAllow()
	{
		// Cleared together with the rows, so no key refers to a destroyed row.
		allowDic.Clear();
		MyTools.DestroyChildren(m_grid_allow.gameObject);
		for (int i = 0; i < mBattleModel.teamBattleMumberList.Count; i++)
		{
			TeamBattleMumberVO vo = mBattleModel.teamBattleMumberList[i];
			UILabel row = Common.res.AddChildLocal(m_grid_allow.gameObject, "UI/Battle/TeamBattleItem").GetComponent<UILabel>();
			row.text = vo.nick + " " + Lang.Get("role_lv_tip", vo.lv);
			allowDic[row.gameObject] = vo.roleId;
			UIEventListener.Get(row.gameObject).onClick = onAllowClick;
		}
		m_grid_allow.repositionNow = true;
	}

	public override void OnShow(object data = null)
	{
		Common.facade.RegisterResponder(this);
		// Drawn right away, because no notification arrives just for the panel being shown.
		updateGroup();
	}

	public override void OnHide()
	{
		Common.facade.RemoveResponder(this);
		allowDic.Clear();
	}
}
