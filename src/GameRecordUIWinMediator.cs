/*
 * Window listing the game records of the role selected in InfoModel. OnShow registers for
 * MV_GET_GAME_RECORD_SUCC and then asks for that role's records, and the reply rebuilds the grid
 * with one GameRecordItem per entry in gameRecordList. OnHide unregisters and clears the grid.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;

public class GameRecordUIWinMediator : GWindow,INoticeResponder {

	public UIScrollView m_scroll_view;
	public UIGrid m_grid_list;

	private InfoModel mInfoModel;
	private IList<string> _noticeList = new List<string>{
		InfoNote.MV_GET_GAME_RECORD_SUCC
	};
	
	void Awake(){
		mInfoModel = Common.facade.RetrieveModel(InfoModel.NAME) as InfoModel;
	}
	
	public IList<string> NotificationList ()
	{
		return _noticeList;
	}
	
	public void NotifyHandler (INotification note)
	{
		switch(note.Type){
		case InfoNote.MV_GET_GAME_RECORD_SUCC:
			onGetGameRecordSucc();
			break;

		}
	}

	private void onGetGameRecordSucc(){
		// The scroll position is reset and old rows are destroyed before the rebuild, so a
		// repeated reply replaces the rows instead of adding duplicates.
		m_scroll_view.ResetPos();
		MyTools.DestroyChildren(m_grid_list.gameObject);
		for(int i=0;i<mInfoModel.gameRecordList.Count;i++){
			GameRecordItem item = Common.res.AddChildLocal(m_grid_list.gameObject, "UI/Social/GameRecordItem").GetComponent<GameRecordItem>();
			item.vo = mInfoModel.gameRecordList[i];
		}
		m_grid_list.repositionNow = true;
	}
	
	public override void OnShow (object data = null)
	{
		Common.facade.RegisterResponder(this);
		mInfoModel.DoGetGameRecordAsk(mInfoModel.roleInfoVOSelect.roleId);
	}
	
	//界面关闭
	public override void OnHide ()
	{
		Common.facade.RemoveResponder(this);
		m_scroll_view.ResetPos();
		MyTools.DestroyChildren(m_grid_list.gameObject);
	}
}
