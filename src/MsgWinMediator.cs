/*
 * Message list window. OnShow marks the new-message state as shown and asks MsgModel for the list,
 * and the list-success notice rebuilds the grid. A successful delete or invite answer asks for the
 * list again, so each change comes back through a fresh fetch. Each row is a MsgItem: clicking it
 * opens the team invite popup, and its delete button asks MsgModel to remove that message.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;

public class MsgWinMediator : GWindow , INoticeResponder
{
	#region Inspector属性
	public GameObject m_btn_back;

	public UIScrollView m_scroll_view;
	public UIGrid m_grid_list;
	#endregion

	#region MVC
	//Model
	private TeamModel mTeamModel;
	private MsgModel mMsgModel;
	private InfoModel mInfoModel;
	#endregion

	private IList<string> _noticeList = new string[] {
		MsgNote.MV_GET_MESSAGE_LIST_SUCC,
		TeamNote.MV_INVITE_RESULT_SUCC,
		MsgNote.MV_DELETE_MESSAGE_SUCC
	};

	public MsgWinMediator() {}

	private void Awake(){
		mMsgModel = Common.facade.RetrieveModel(MsgModel.NAME) as MsgModel;
		mTeamModel = Common.facade.RetrieveModel(TeamModel.NAME) as TeamModel;
		mInfoModel = Common.facade.RetrieveModel(InfoModel.NAME) as InfoModel;

		UIEventListener.Get(m_btn_back).onClick = onBackClick;
	}

	/// <summary>
	/// A player whose team state is TEAM_UNINCLUDED is sent to the team window. Everyone else goes
	/// back to the previous window.
	/// </summary>
	private void onBackClick(GameObject go){
		if( mInfoModel.selfRoleVO.teamState == RoleVO.TEAM_UNINCLUDED ){
			Common.ui.SwitchWin("UI/Team/TeamWin", null, true, false);
		}else{
			Common.ui.WinBack();
		}
	}

	#region INoticeResponder members	
	public IList<string> NotificationList ()
	{
		return _noticeList;
	}
	
	public void NotifyHandler (INotification note)
	{
		switch (note.Type) {
		case MsgNote.MV_GET_MESSAGE_LIST_SUCC:
			onMsgListSucc();
			break;
		case TeamNote.MV_INVITE_RESULT_SUCC:
			onInviteResultSucc();
			break;
		case MsgNote.MV_DELETE_MESSAGE_SUCC:
			onDelMsgSucc();
			break;
		}
	}
	#endregion

	private void onDelMsgSucc(){
		mMsgModel.DoGetMessageAsk();
	}

	private void onInviteResultSucc(){
		mMsgModel.DoGetMessageAsk();
	}
	
	
	private void onMsgListSucc(){
		updateList();
	}

	public override void OnShow(object data = null){
		ClientSocketState.msgNewState = ClientSocketState.SHOW_NEW;
		//每次打开推送里面的消息
		mMsgModel.DoGetMessageAsk();
	}
	
	public override void OnHide(){
		m_scroll_view.ResetPos();
		MyTools.DestroyChildren(m_grid_list.gameObject);
	}

	/// <summary>
	/// Clears the old rows before adding one row per msgList entry. repositionNow then has the grid
	/// lay the new rows out.
	/// </summary>
	private void updateList(){
		m_scroll_view.ResetPos();
		MyTools.DestroyChildren(m_grid_list.gameObject);
		for(int i=0;i<mMsgModel.msgList.Count;i++){
			GameObject go = Common.res.AddChildLocal(m_grid_list.gameObject,"UI/Msg/MsgItem");
			MsgItem item = go.GetComponent<MsgItem>();
			item.msgVO = mMsgModel.msgList[i];
			UIEventListener.Get(item.gameObject).onClick = onMsgItemClick;
			UIEventListener.Get(item.m_btn_del).onClick = onMsgDelClick;
		}
		m_grid_list.repositionNow = true;
	}

	//删除消息
	private void onMsgDelClick(GameObject go){
		// The delete button has to be a direct child of its row, because the row's MsgItem is read
		// from the button's parent.
		MsgVO vo = go.transform.parent.GetComponent<MsgItem>().msgVO;
		if( vo != null ){
			mMsgModel.DoDeletMessageAsk(vo.id);
		}
	}

	private void onMsgItemClick(GameObject go){
		MsgItem item = go.GetComponent<MsgItem>();
		MsgVO vo = item.msgVO;
		if( vo != null){
			// Marks the message as read locally and refreshes the row's marker before opening the
			// popup with the MsgVO.
			vo.isNew = false;
			item.setIsNew();
			//打开对应界面
			Common.ui.OpenPopUpWindow("UI/Msg/MsgAddTeamPop", vo);
		}
	}

}
