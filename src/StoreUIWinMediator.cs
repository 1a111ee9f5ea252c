/*
 * Store window that builds tabs for roles, equipment and the rmb share page, fills the panel of
 * the selected tab, and runs the buy flow for each row. OnShow chooses the tabs from the audit and
 * share flags, then getStoreList clears every list and shows the panel for selectTabDef. Buy
 * clicks check the balance, remember the clicked vo in a field and ask for confirmation, and the
 * confirm callback sends the purchase to the store model. Success notifications redraw the bought
 * row through the id-keyed dictionaries.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;

public class StoreUIWinMediator : GWindow , INoticeResponder{
	public GameObject m_btn_back;
	public GameObject m_btn_pay;
	
	public UIScrollView m_scroll_view_role_coin;
	public UIGrid m_list_grid_role_coin;
	public UIScrollView m_scroll_view_role_rmb;
	public UIGrid m_list_grid_role_rmb;
	
	public UIGrid m_tab_grid;
	
	public UIScrollView m_scroll_view_equip;
	public UIGrid m_list_grid_equip;
	
	public GameObject m_go_role;
	public GameObject m_go_equip;
	
	public GameObject m_go_rmb;
	
	public UILabel m_txt_all_get;
	public UILabel m_txt_day_get;
	public UILabel m_txt_click_get;
	public UILabel m_txt_url;
	public UILabel m_txt_rmb_info;
	
	public GameObject m_btn_copy;
	public GameObject m_btn_share;
	
	private StoreModel mStoreModel;
	private InfoModel mInfoModel;
	
	public GameObject m_btn_role;
	public GameObject m_btn_item;
	
	public GameObject m_s_chest_tip;
	
	public SkeletonAnimation m_spine_chest;
	public SkeletonAnimation m_spine_free;

	/// <summary>
	/// Both buy notices must carry the bought id as an int body. The share notice body goes to
	/// updateEmbPanel.
	/// </summary>
	private IList<string> _noticeList = new List<string>()
	{
		"mv_buy_role_succ",
		"mv_buy_equip_succ",
		"mv_get_share_succ"
	};
	
	/// <summary>
	/// Rows are keyed by avatar or store equip id so a success notice can find and redraw the
	/// bought row. Both dictionaries are cleared on hide and whenever their list is rebuilt.
	/// </summary>
	private Dictionary<int, StoreRoleItem> rStoreDic = new Dictionary<int, StoreRoleItem>();
	private Dictionary<int, StoreEquipItem> eStoreDic = new Dictionary<int, StoreEquipItem>();
	
	private void Awake()
	{
		mStoreModel = Common.facade.RetrieveModel("StoreModel") as StoreModel;
		mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
		
		UIEventListener.Get(this.m_btn_back).onClick = onBackClick;
		UIEventListener.Get(this.m_btn_pay).onClick = onPayClick;
		UIEventListener.Get(this.m_btn_copy).onClick = onCopyClick;
		UIEventListener.Get(this.m_btn_share).onClick = onShareClick;
		UIEventListener.Get(this.m_btn_role).onClick = onRoleBtnClick;
		UIEventListener.Get(this.m_btn_item).onClick = onItemBtnClick;
	}
	
	private void onItemBtnClick(GameObject go)
	{
		Common.ui.SwitchWin("UI/Activity/ChestUIWin");
	}
	
	private void onRoleBtnClick(GameObject go)
	{
		Common.ui.SwitchWin("UI/Evolve/EvolveListUIWin");
	}
	
	private void onShareClick(GameObject go)
	{
		// The player's own link is shared once the share info has filled m_txt_url. Otherwise the
		// common website is shared, with share description 5 as the label.
		string webLink = Common.webSite;
		string webLabel = StaticDataModel.mStaticShareDescDic[5];
		if(m_txt_url.text != string.Empty)
		{
			webLink = m_txt_url.text;
		}
		
		Common.shareTools.ShareAPI(webLabel,webLink);
	}
	
	private void onCopyClick(GameObject go)
	{
		string txtCopy = m_txt_url.text;
		// The link comes from the share info, so until it arrives the label is empty and a tip is
		// shown instead.
		if(txtCopy == string.Empty)
		{
			Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("my_uri_less"));
			return ;
		}
		MyTools.copyTextTo(txtCopy);
		Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("copy_succ_tip"));
	}
	
	private void onPayClick(GameObject go)
	{
		Common.ui.OpenPopUpWindow("UI/Pay/PayPopWin");
	}
	
	private void onBackClick(GameObject go)
	{
		Common.ui.SwitchWin("UI/Main/MainUIWin");
	}
	
	public IList<string> NotificationList()
	{
		return _noticeList;
	}

	public void NotifyHandler(INotification note)
	{
		switch(note.Type)
		{
		case "mv_buy_role_succ":
			onRoleSucc((int)note.Body);
			break;
		case "mv_buy_equip_succ":
			onEquipSucc((int)note.Body);
			break;
		case "mv_get_share_succ":
			onGetShareSucc(note.Body);
			break;
		}
	}
	
	void onGetShareSucc(object data){
		updateEmbPanel(data);
	}
	
	void onRoleSucc(int roleId)
	{
		Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("buy_succ_tip"));
		// Only a row in the current list is redrawn. It is marked owned forever, which the row
		// shows as the forever text with a disabled buy button.
		if(rStoreDic.ContainsKey(roleId))
		{
			AvatarVO rVO = rStoreDic[roleId].vo;
			rVO.lastDay = -1;
			rVO.isGet = true;
			rStoreDic[roleId].vo = rVO;
		}
		mInfoModel.DoRefreshCharacterAsk();
	}
	
	void onEquipSucc(int equipId)
	{
		Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("buy_succ_tip"));
		if(eStoreDic.ContainsKey(equipId))
		{
			StoreEquipVO seVO = eStoreDic[equipId].vo;
			
			// The bought amount is added to the remaining count before redrawing, so lastCount 2
			// with num 3 shows 5 left.
			seVO.equipVO.lastCount += seVO.local.num;
			seVO.equipVO.isGet = true;
			eStoreDic[equipId].vo = seVO;
			
			mInfoModel.DoRefreshEquipsAsk();
		}
	}
	
	/// <summary>
	/// This is the tab to show, set from OnShow's data or a tab click. It is kept across hide and
	/// show when no data is passed.
	/// </summary>
	private EStoreType selectTabDef;
	
	public override void OnShow(object data = null)
	{
		// When given, data must be an EStoreType. A null value keeps the previously selected tab.
		if(data != null)
		{
			selectTabDef = (EStoreType)data;
		}
		
		initTab();
		
		if(Common.isOpenALiPay == false && Common.isOpenIOSIAP == false && Common.isOpenWPIAP == false)
		{
			m_btn_pay.SetActive(false);
		}
		else
		{
			m_btn_pay.SetActive(true);
		}
	}

	public override void OnHide()
	{
		// Scroll positions are reset and all rows and tabs destroyed so the next OnShow rebuilds
		// them. The remembered buy vo fields are dropped too.
		m_scroll_view_equip.ResetPos();
		m_scroll_view_role_coin.ResetPos();
		m_scroll_view_role_rmb.ResetPos();
		
		MyTools.DestroyChildren(this.m_list_grid_role_coin.gameObject);
		MyTools.DestroyChildren(this.m_list_grid_role_rmb.gameObject);
		MyTools.DestroyChildren(this.m_list_grid_equip.gameObject);
		MyTools.DestroyChildren(this.m_tab_grid.gameObject);
		
		eStoreDic.Clear();
		rStoreDic.Clear();
		stroeRoleVO = null;
		storeEquipVO = null;
	}
	
	void initTab()
	{
		MyTools.DestroyChildren(this.m_tab_grid.gameObject);

		EStoreType[] tabs;
		
		// While auditing, the role tab is left out and a selectTabDef equal to 0 is changed to
		// equip. Outside auditing, selectTabDef is kept as it is.
		if(Common.isAppAuditing)
		{
			if(Common.isOpenShare)
			{
				tabs = new EStoreType[]{EStoreType.equip,EStoreType.rmb};
			}
			else
			{
				tabs = new EStoreType[]{EStoreType.equip};
			}
			if(selectTabDef == 0)
			{
				selectTabDef = EStoreType.equip;
			}
		}
		else
		{
			if(Common.isOpenShare)
			{
				tabs = new EStoreType[]{EStoreType.role,EStoreType.equip,EStoreType.rmb};
			}
			else
			{
				tabs = new EStoreType[]{EStoreType.role,EStoreType.equip};
			}
		}
		
		for(int i=0;i<tabs.Length;i++)
		{
			StoreTabItem item = Common.res.AddChildLocal(this.m_tab_grid.gameObject, "UI/Store/StoreTabItem").GetComponent<StoreTabItem>();
			item.info_type = tabs[i];
			// Only the tab matching selectTabDef is marked selected. If none matches, no tab is
			// marked, but getStoreList still runs for selectTabDef.
			if(item.info_type == selectTabDef)
			{
				item.setSelectTab();
			}
			UIEventListener.Get(item.gameObject).onClick = onTabClick;
		}
		
		m_tab_grid.repositionNow = true;
		getStoreList();
	}
	
	void onTabClick(GameObject go)
	{
		StoreTabItem stItem = go.GetComponent<StoreTabItem>();
		// Clicking the tab that is already selected does not rebuild the list.
		if(stItem.info_type != selectTabDef)
		{
			selectTabDef = stItem.info_type;
			getStoreList();
		}
	}
	
	void getStoreList()
	{
		// All three panels and lists are cleared before the panel for selectTabDef is shown, so
		// rows from the previous tab do not remain.
		m_scroll_view_equip.ResetPos();
		m_scroll_view_role_coin.ResetPos();
		m_scroll_view_role_rmb.ResetPos();
		
		MyTools.DestroyChildren(this.m_list_grid_role_coin.gameObject);
		MyTools.DestroyChildren(this.m_list_grid_role_rmb.gameObject);
		MyTools.DestroyChildren(this.m_list_grid_equip.gameObject);
		
		m_go_role.SetActive(false);
		m_go_equip.SetActive(false);
		m_go_rmb.SetActive(false);
		
		switch(selectTabDef)
		{
		case EStoreType.role:
			m_go_role.SetActive(true);
			onChestUpdate();
			break;
		case EStoreType.equip:
			m_go_equip.SetActive(true);
			updateEquipList();
			break;
		case EStoreType.rmb:
			m_txt_rmb_info.text = StaticDataModel.staticRmbInfo;
			m_go_rmb.SetActive(true);
			// The share numbers and link arrive later through mv_get_share_succ, which fills this
			// panel in updateEmbPanel.
			mStoreModel.DoGetShareAsk();
			break;
		}
	}

	void onChestUpdate()
	{
		// A nonzero gm_player_chest_update shows the tip and resets both spine animations. Either
		// animation may be absent.
		bool isShow = ClientSocketState.gm_player_chest_update == 0 ? false : true;
		m_s_chest_tip.SetActive(isShow);
		
		if(isShow)
		{
			if(m_spine_chest != null)
			{
				m_spine_chest.Reset();
			}
			if(m_spine_free != null)
			{
				m_spine_free.Reset();
			}
		}
	}

	void updateEmbPanel(object data)
	{
		// Expects a Hashtable with invitation, dailyShare, sumShare and myUri keys. myUri becomes
		// the link used by copy and share.
		Hashtable res = data as Hashtable;
	
		m_txt_all_get.text = res["invitation"].ToString();
		m_txt_day_get.text = res["dailyShare"].ToString();
		m_txt_click_get.text = res["sumShare"].ToString();
		
		m_txt_url.text = res["myUri"].ToString();	
	}
	
	void updateRoleList()
	{
		rStoreDic.Clear();
		
		// Avatars are split by costType, with 0 going to the rmb grid and 1 to the coin grid.
		// Other types are not listed.
		List<AvatarVO> coinList = new List<AvatarVO>();
		List<AvatarVO> rmbList = new List<AvatarVO>();
		
		for(int i=0;i<mInfoModel.selfRoleVO.headAvatarList.Count;i++)
		{
			AvatarVO aVO = mInfoModel.selfRoleVO.headAvatarList[i];
			if(aVO.local.costType == 0){
				rmbList.Add(aVO);
			}else if(aVO.local.costType == 1){
				coinList.Add(aVO);
			}
		}
	
		MyTools.DestroyChildren(this.m_list_grid_role_rmb.gameObject);
		for(int i=0;i<rmbList.Count;i++)
		{
			AvatarVO aVO = rmbList[i];
			// Avatars owned forever are not offered, while owned ones with days left still appear.
			// Add throws if two listed avatars share an id.
			if(aVO.isGet && aVO.lastDay == -1){
				continue;
			}
			StoreRoleItem item = Common.res.AddChildLocal(this.m_list_grid_role_rmb.gameObject, "UI/Store/StoreRoleItem").GetComponent<StoreRoleItem>();
			item.vo = aVO;
			UIEventListener.Get(item.m_btn_buy.gameObject).onClick = onRoleClick;
			rStoreDic.Add(aVO.id,item);
		}
		m_list_grid_role_rmb.repositionNow = true;
		
		MyTools.DestroyChildren(this.m_list_grid_role_coin.gameObject);
		for(int i=0;i<coinList.Count;i++)
		{
			AvatarVO aVO = coinList[i];
			if(aVO.isGet && aVO.lastDay == -1){
				continue;
			}
			StoreRoleItem item = Common.res.AddChildLocal(this.m_list_grid_role_coin.gameObject, "UI/Store/StoreRoleItem").GetComponent<StoreRoleItem>();
			item.vo = aVO;
			UIEventListener.Get(item.m_btn_buy.gameObject).onClick = onRoleClick;
			rStoreDic.Add(aVO.id,item);
		}
		m_list_grid_role_coin.repositionNow = true;
	}
	
	/// <summary>
	/// Comparer for List.Sort by ascending sortId: sortId 3 against 7 returns -1, so 3 comes first.
	/// Ties return 0, and List.Sort does not fix their order.
	/// </summary>
	static public int sortIdAsc(StoreEquipVO a, StoreEquipVO b)
	{
		if(a.equipVO.localVO.sortId<b.equipVO.localVO.sortId){return -1;}
		else if(a.equipVO.localVO.sortId > b.equipVO.localVO.sortId){return 1;}
		else{return 0;}
	}

	/// <summary>
	/// Avatar of the last clicked buy button, read later by the confirm callbacks. A later click
	/// replaces it.
	/// </summary>
	AvatarVO stroeRoleVO;
	void onRoleClick(GameObject go)
	{
		// The buy button is a direct child of the StoreRoleItem, so its parent holds the vo.
		stroeRoleVO = go.transform.parent.GetComponent<StoreRoleItem>().vo;
		if(stroeRoleVO.local.costType == 1)
		{
			if(mInfoModel.selfRoleVO.coin < stroeRoleVO.local.cost)
			{
				Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("coin_less_tip"));
				return ;
			}
			Alert.ShowAlert(callRoleCoin,Lang.Get("store_buy_role_coin_tip",stroeRoleVO.local.cost));
		}
		else if(stroeRoleVO.local.costType == 0)
		{
			if(mInfoModel.selfRoleVO.rmb < stroeRoleVO.local.cost)
			{
				// With too little rmb, a prompt to open the pay window appears only when a payment
				// channel is open. Otherwise the click ends without a message.
				if(Common.isOpenALiPay || Common.isOpenIOSIAP || Common.isOpenWPIAP)
				{
					Alert.ShowAlert(callPayBack,Lang.Get("rmb_less_tip")+","+Lang.Get("go_buy_pay_tip"));
				}
				return ;
			}
			Alert.ShowAlert(callRoleRmb,Lang.Get("store_buy_role_rmb_tip",stroeRoleVO.local.cost));
		}
	}
	
	void callPayBack(int isOk)
	{
		// Alert callbacks treat 1 as confirm, and any other value does nothing.
		if(isOk == 1)
		{
			Common.ui.OpenPopUpWindow("UI/Pay/PayPopWin");
		}
	}
	
	void callRoleRmb(int isOk)
	{
		if(isOk == 1)
		{	
			// Both role callbacks send the same request with only the avatar id. The currency is
			// not passed.
			mStoreModel.DoBuyPicAsk(stroeRoleVO.id);
		}
	}
	void callRoleCoin(int isOk)
	{
		if(isOk == 1)
		{
			mStoreModel.DoBuyPicAsk(stroeRoleVO.id);
		}
	}
	
	void updateEquipList()
	{	
		eStoreDic.Clear();
		
		List<StoreEquipVO> seList = new List<StoreEquipVO>();
		
		// One entry is built for each static store item, paired with the owned EquipVO or a parsed
		// unowned one, and the entries are then sorted by sortId.
		foreach(EquipStoreStaticVO sv in StaticDataModel.mStaticEStoreDic.Values)
		{
			EquipVO eVO = chooseEquip(sv.itemId);
			StoreEquipVO see = StoreEquipVO.Parse(sv, eVO);
			seList.Add(see);
		}
		seList.Sort(sortIdAsc);
		
		for(int i=0; i<seList.Count; i++)
		{
			StoreEquipVO sEquipVO = seList[i];
			// Type -1 items and equipment owned with no day or count limit are not listed. Add
			// throws on a duplicate store id.
			if(sEquipVO.local.type == -1){continue;}
			if(sEquipVO.equipVO.isGet && sEquipVO.equipVO.lastDay == -1 && sEquipVO.equipVO.lastCount == -1){continue;}
			StoreEquipItem item = Common.res.AddChildLocal(this.m_list_grid_equip.gameObject, "UI/Store/StoreEquipItem").GetComponent<StoreEquipItem>();
			item.vo = sEquipVO;
			UIEventListener.Get(item.m_btn_buy.gameObject).onClick = onEquipClick;
			UIEventListener.Get(item.m_t_pic.gameObject).onClick = onEquipInfoClick;
			
			eStoreDic.Add(sEquipVO.id, item);
		}
		m_list_grid_equip.repositionNow = true;
	}
	void onEquipInfoClick(GameObject go)
	{
		// The picture must be a direct child of the item for its parent to hold the vo.
		StoreEquipItem item = go.transform.parent.GetComponent<StoreEquipItem>();
		EquipVO eVO = item.vo.equipVO;
		if(eVO != null)
		{
			Common.ui.OpenPopUpWindow("UI/Info/EquipInfoPop", eVO);
		}
	}
	
	/// <summary>
	/// Chooses the equip.
	/// </summary>
	/// <returns>The owned equip, or else an unowned one (EquipVO.Parse).</returns>
	/// <param name="id">Identifier.</param>
	EquipVO chooseEquip(int id)
	{
		EquipVO eVO = null;
		for(int i=0;i<mInfoModel.selfRoleVO.equipList.Count;i++)
		{
			eVO = mInfoModel.selfRoleVO.equipList[i];
			if(eVO.id == id)
			{
				return eVO;
			}
		}
		eVO = EquipVO.Parse(id);
		return eVO;
	}

	StoreEquipVO storeEquipVO;
	void onEquipClick(GameObject go)
	{
		StoreEquipItem seItem = go.transform.parent.GetComponent<StoreEquipItem>();
		storeEquipVO = seItem.vo;
		// Type 1 pays with coin, and every other type takes the rmb branch. Type -1 rows are
		// skipped in updateEquipList, so they never get this handler.
		if(storeEquipVO.local.type == 1)
		{
			if(mInfoModel.selfRoleVO.coin < storeEquipVO.local.costCoin)
			{
				Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("coin_less_tip"));
				return;
			}
			Alert.ShowAlert(callEquipCoin,Lang.Get("store_buy_equip_coin_tip",storeEquipVO.local.costCoin));
		}
		else
		{
			if(mInfoModel.selfRoleVO.rmb < storeEquipVO.local.costRMB)
			{
				if(Common.isOpenALiPay || Common.isOpenIOSIAP || Common.isOpenWPIAP)
				{
					Alert.ShowAlert(callPayBack,Lang.Get("rmb_less_tip")+","+Lang.Get("go_buy_pay_tip"));
				}
				return ;
			}
			Alert.ShowAlert(callEquipRmb,Lang.Get("store_buy_equip_rmb_tip",storeEquipVO.local.costRMB));
		}
	}
	
	void callEquipRmb(int isOk)
	{
		if(isOk == 1)
		{
			// The id sent is from the vo remembered by the last onEquipClick, the same id that
			// keys eStoreDic, so onEquipSucc can find the row when the notice carries it.
			mStoreModel.DoBuyEquipAsk(storeEquipVO.id);
		}
	}
	
	void callEquipCoin(int isOk)
	{
		if(isOk == 1)
		{
			mStoreModel.DoBuyEquipAsk(storeEquipVO.id);
		}
	}
}
