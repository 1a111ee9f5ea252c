/*
 * Window listing rankings for one rank type chosen by tabs. OnShow clears both grids, builds the
 * tabs and asks RankModel for the selected type. The list is rebuilt only when MV_GET_RANK_SUCC
 * arrives. Clicking a row or its room sprite opens the social popup for that role, and
 * MV_BEGIN_PLAY_SUCC switches to the game view.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;

public class RankUIWinMediator : GWindow,INoticeResponder {
	public GameObject m_btn_back;
	public UIScrollView m_scroll_view;
	public UIGrid m_tab_grid;
	public UIGrid m_rank_grid;
	
	private InfoModel mInfoModel;
	private RankModel mRankModel;
	private BattleModel mBattleModel;
	/// <summary>
	/// Starts at rankType's default value and is not reset in OnHide, so the window reopens on the
	/// last chosen tab. getRank sends it as an int.
	/// </summary>
	private rankType selectTabDef;
	private IList<string> _noticeList = new List<string>{
		RankNote.MV_GET_RANK_SUCC,BattleNote.MV_BEGIN_PLAY_SUCC
	};
	
	void Awake(){
		mRankModel = Common.facade.RetrieveModel(RankModel.NAME) as RankModel;
		mInfoModel = Common.facade.RetrieveModel(InfoModel.NAME) as InfoModel;
		mBattleModel = Common.facade.RetrieveModel(BattleModel.NAME) as BattleModel;
		UIEventListener.Get(m_btn_back).onClick = onBackClick;
	}
	
	private void onBackClick(GameObject go){
		Common.ui.WinBack();
	}
	
	public IList<string> NotificationList ()
	{
		return _noticeList;
	}
	
	public void NotifyHandler (INotification note)
	{
		switch(note.Type){
		case RankNote.MV_GET_RANK_SUCC:
			onGetRankSucc();
			break;
		case BattleNote.MV_BEGIN_PLAY_SUCC:
			onJoinBattleSucc();
			break;
		}
	}
	
	private void onJoinBattleSucc(){
		Common.ui.SwitchWin("UI/Battle/GameViewWin");
	}
	
	private void onGetRankSucc(){
		updateRankList();
	}
	
	private void updateRankList(){
		m_scroll_view.ResetPos();
		MyTools.DestroyChildren(m_rank_grid.gameObject);
		// Each reply rebuilds every row; each row gets one handler for a row click and one for a
		// click on its room sprite.
		for(int i=0;i<mRankModel.rankList.Count;i++){
			RankItem item = Common.res.AddChildLocal(m_rank_grid.gameObject,"UI/Rank/RankItem").GetComponent<RankItem>();
			item.vo = mRankModel.rankList[i];
			UIEventListener.Get(item.m_s_room.gameObject).onClick = onAddRoomClick;
			UIEventListener.Get(item.gameObject).onClick = onViewRoleInfoClick;
		}
		m_rank_grid.repositionNow = true;
	}
	
	private void onAddRoomClick(GameObject go){

		// Expects the room sprite to be a direct child of the RankItem. Both handlers open the
		// same popup with the row's roleId and ignore rows whose vo is null.
		RankVO vo = go.transform.parent.GetComponent<RankItem>().vo;
		if(vo != null){
			Hashtable data = new Hashtable();
			data["roleId"] = vo.roleId;
			Common.ui.OpenPopUpWindow("UI/Social/SocialUIWin", data);
		}
	}
	
	private void onViewRoleInfoClick(GameObject go){
		RankVO vo = go.GetComponent<RankItem>().vo;
		if(vo != null){
			Hashtable data = new Hashtable();
			data["roleId"] = vo.roleId;
			Common.ui.OpenPopUpWindow("UI/Social/SocialUIWin", data);
		}
	}
	
	private void initTab(){
		MyTools.DestroyChildren(m_tab_grid.gameObject);
		// These four types are the tabs built here; achievement is not among them, though
		// RankTabItem has a title for it.
		rankType[] tabTypes = new rankType[]{
			rankType.lv,
			rankType.win,
			rankType.weight,
			rankType.kill
		};
		for(int i=0;i<tabTypes.Length;i++){
			RankTabItem item = Common.res.AddChildLocal(m_tab_grid.gameObject,"UI/Rank/RankTabItem").GetComponent<RankTabItem>();
			item.rank_type = tabTypes[i];
			// The tab that matches selectTabDef is marked selected as the tabs are built.
			if(item.rank_type == selectTabDef){
				item.setSelectTab();
			}
			UIEventListener.Get(item.gameObject).onClick = onTabClick;
		}
		m_tab_grid.repositionNow = true;
	}
	
	private void onTabClick(GameObject go){
		RankTabItem item = go.GetComponent<RankTabItem>();
		// Clicking the current tab sends nothing; any other tab updates selectTabDef and requests
		// that list.
		if(item.rank_type != selectTabDef){
			selectTabDef = item.rank_type;
			getRank();
		}
	}
	
	//初始化界面
	public override void OnShow (object data = null)
	{
		MyTools.DestroyChildren(m_tab_grid.gameObject);
		m_scroll_view.ResetPos();
		MyTools.DestroyChildren(m_rank_grid.gameObject);
		initTab();
		getRank();
	}
	
	//界面关闭
	public override void OnHide ()
	{
		MyTools.DestroyChildren(m_tab_grid.gameObject);
		m_scroll_view.ResetPos();
		MyTools.DestroyChildren(m_rank_grid.gameObject);
	}
	
	private void getRank(){
		mRankModel.DoGetRankAsk((int)selectTabDef);
	}
}
