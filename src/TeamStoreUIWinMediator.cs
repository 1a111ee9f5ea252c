/*
 * Runs the team store window. OnShow builds the tab row and the avatar list from the player's head
 * avatars that have a team-shop entry, then asks TeamModel for shop data; the reply fills the
 * contribution label. A buy click checks the price against teamExp and confirms through an alert.
 * It then sends the purchase and blocks further clicks until a success or failure notice. On
 * success the bought row is updated in place through teamStoreDic rather than rebuilt.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;
using Game.FrameWork;

public class TeamStoreUIWinMediator : GWindow, INoticeResponder {
	public UnityEngine.GameObject m_btn_back;
	public UIScrollView m_scroll_view;
	public UIGrid m_list_grid_role;
	public UIGrid m_tab_grid;
	
	public UILabel m_txt_exp;//军团贡献值
	
	private TeamModel mTeamModel;
	private InfoModel mInfoModel;
	
	/// <summary>
	/// Selected tab; OnShow overwrites it only when data is given, otherwise it keeps its earlier
	/// value.
	/// </summary>
	private ETeamStoreIype selectTabDef;
	
	/// <summary>
	/// Offer chosen by the last buy click, read again by the alert callback and the success
	/// handler.
	/// </summary>
	private TeamStoreRoleVO buyVO;
	
	private readonly IList<string> _noticeList = new string[]{
		"mv_get_team_shop_succ",
		"mv_buy_team_shop_succ",
		"mv_buy_team_shop_fail",
		"mv_team_info_change"
	};
	
	/// <summary>
	/// Click lock: false from the moment a purchase is sent until a buy success, buy failure or
	/// OnHide resets it.
	/// </summary>
	private bool iscanClick=true;
	
	private void Awake()
	{
		mTeamModel=Common.facade.RetrieveModel("TeamModel") as TeamModel;
		mInfoModel=Common.facade.RetrieveModel("InfoModel") as InfoModel;
		
		UIEventListener.Get(m_btn_back).onClick=onBackClick;
	}
	
	private void onBackClick(GameObject go)
	{
		Common.ui.WinBack();
	}
	
	
	public IList<string> NotificationList()
	{
		return _noticeList;
	}
	
	
	public void NotifyHandler(INotification note)
	{
		switch(note.Type)
		{
		case "mv_get_team_shop_succ":
			onGetTeamShopSucc();
			break;
		case "mv_buy_team_shop_fail":
			iscanClick=true;
			break;
		case "mv_buy_team_shop_succ":
			onBuyTeamShopSucc();
			break;
		case "mv_team_info_change":
			onSelfTeamInfoChangeSucc((int)note.Body);
			break;
		}
	}
	
	private void onSelfTeamInfoChangeSucc(int result)
	{
		if(result==0)
		{
			Common.ui.CloseAllPopUpWin();
			Common.ui.SwitchWin("UI/Team/TeamWin");
		}
	}
	
	private void onBuyTeamShopSucc()
	{
		Common.ui.ShowTips("UI/Common/ShowInfoTip",Lang.Get("buy_succ_tip"));
		mTeamModel.DoGetTeamShopAsk();
		// Duration adds to owned days, e.g. 3 owned plus a 7-day offer gives 10, while a permanent
		// offer sets -1; re-assigning vo redraws the row.
		if(teamStoreDic.ContainsKey(buyVO.id))
		{
			int id=buyVO.id;
			TeamStoreRoleVO refershVO=teamStoreDic[id].vo;
			if(refershVO.local.time!=-1)
			{
				refershVO.avatar.lastDay+=refershVO.local.time;
			}
			else
			{
				refershVO.avatar.lastDay=-1;
			}
			refershVO.avatar.isGet=true;
			teamStoreDic[id].vo=refershVO;
		}
		iscanClick=true;
	}
	
	/// <summary>
	/// Maps offer id to its row; filled by updateRoleList and emptied on hide and on every rebuild.
	/// Add throws on a repeated id.
	/// </summary>
	private Dictionary<int,TeamStoreRoleItem> teamStoreDic=new Dictionary<int, TeamStoreRoleItem>();
	private void onGetTeamShopSucc()
	{
		m_txt_exp.text = mTeamModel.teamExp.ToString();
	}
	
	
	public override void OnShow(object data=null)
	{
		if(data!=null)
		{
			selectTabDef=(ETeamStoreIype)data;
		}
		initTab();
		mTeamModel.DoGetTeamShopAsk();
	}
	
	public override void OnHide()
	{
		iscanClick=true;
		m_scroll_view.ResetPos();
		MyTools.DestroyChildren(m_tab_grid.gameObject);
		MyTools.DestroyChildren(m_list_grid_role.gameObject);
		teamStoreDic.Clear();
	}
	
	private void initTab()
	{
		MyTools.DestroyChildren(m_tab_grid.gameObject);
		ETeamStoreIype[] itemTypes={ETeamStoreIype.ItemTypeRole};
		for(int i=0;i<itemTypes.Length;i++)
		{
			TeamStoreTabItem item=Common.res.AddChildLocal(m_tab_grid.gameObject, "UI/Team/TeamStoreTabItem").GetComponent<TeamStoreTabItem>();
			item.info_type=itemTypes[i];
			if(item.info_type==selectTabDef)
			{
				item.setSelectTab();
			}
			UIEventListener.Get(item.gameObject).onClick=onTabClick;
		}
		
		m_tab_grid.repositionNow=true;
		
		// The list is built for the selected tab right after the tabs, before the shop reply
		// arrives.
		getStoreList();
	}
	
	private void onTabClick(GameObject go)
	{
		TeamStoreTabItem tabItem=go.GetComponent<TeamStoreTabItem>();
		// Clicking the tab that is already selected does nothing.
		if(tabItem.info_type!=selectTabDef)
		{
			selectTabDef=tabItem.info_type;
			getStoreList();
		}
	}
	
	private void getStoreList()
	{
		m_scroll_view.ResetPos();
		MyTools.DestroyChildren(m_list_grid_role.gameObject);
		switch(selectTabDef)
		{
		case ETeamStoreIype.ItemTypeRole:
			updateRoleList();
			break;
		}
	}
	
	private void updateRoleList()
	{
		teamStoreDic.Clear();
		List<TeamStoreRoleVO> rolelist=new List<TeamStoreRoleVO>();
		for(int i=0;i<mInfoModel.selfRoleVO.headAvatarList.Count;i++)
		{
			AvatarVO vo=mInfoModel.selfRoleVO.headAvatarList[i];
			// Avatars with no team-shop entry are skipped.
			if(StaticDataModel.mStaticTeamShopDic.ContainsKey(vo.id))
			{
				TeamShopStaticVO staticVO=StaticDataModel.mStaticTeamShopDic[vo.id];
				TeamStoreRoleVO roleVO=TeamStoreRoleVO.Parse(staticVO,vo);
				rolelist.Add(roleVO);
			}
		}
		// Ordered by the avatar's sortId, smallest first.
		rolelist.Sort(sortIdAsc);
		MyTools.DestroyChildren(m_list_grid_role.gameObject);
		
		for(int i=0;i<rolelist.Count;i++)
		{
			TeamStoreRoleVO vo=rolelist[i];
			TeamStoreRoleItem item=Common.res.AddChildLocal(m_list_grid_role.gameObject, "UI/Team/TeamStoreRoleItem").GetComponent<TeamStoreRoleItem>();
			item.vo=vo;
			UIEventListener.Get(item.m_btn_buy.gameObject).onClick=onRoleClick;
			teamStoreDic.Add(vo.id, item);
		}
		m_list_grid_role.repositionNow=true;
	}
	
	private void onRoleClick(GameObject go)
	{
		if(!iscanClick)
			return;
		buyVO=go.transform.parent.GetComponent<TeamStoreRoleItem>().vo;
		// Only price type 1 goes on to a purchase, checked against teamExp; e.g. teamExp 80
		// against price 100 shows the shortage tip and stops. Any other type does nothing.
		if(buyVO.local.type==1)
		{
			if(mTeamModel.teamExp<buyVO.local.price)
			{
				Common.ui.ShowTips("UI/Common/ShowInfoTip",Lang.Get("team_gxz_less_tip"));
				return;
			}
			Alert.ShowAlert(callRole,Lang.Get("team_store_buy_role_tip",buyVO.local.price));
		}
	}
	
	private void callRole(int isOk)
	{
		if(isOk==1)
		{
			mTeamModel.DoBuyTeamShopAsk(buyVO.id);
			iscanClick=false;
		}
	}
	
	
	public static int sortIdAsc(TeamStoreRoleVO a, TeamStoreRoleVO b)
	{
		if (a.avatar.local.sortId < b.avatar.local.sortId)
			return -1;
		else if (a.avatar.local.sortId > b.avatar.local.sortId)
			return 1;
		else
			return 0;
	}
}
