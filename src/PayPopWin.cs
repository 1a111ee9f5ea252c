/*
 * Shows the shop list and routes each purchase by which payment channels are switched on. OnShow
 * clears the grid and sends receipt, store-listing and product-list requests. The product-list
 * reply rebuilds one PaymentItem row per product in the payment model, and each row's buy button
 * leads to onPayByIdClick. An iOS purchase failure notice only hides the network modal. OnHide
 * resets the scroll view and clears the rows.
 */
using UnityEngine;
using System.Collections;

using System.Collections.Generic;
using Game.FrameWork.Interfaces;

/// <summary>
/// Shop list window: loads products and sends each purchase to the right payment flow.
/// </summary>
public class PayPopWin : GWindow , INoticeResponder
{
	#region Inspector属性
	public GameObject m_btn_close;
	public UIGrid m_grid_list;
	public UIScrollView m_scroll_view;
	#endregion

	#region MVC
	//Model
	private PaymentModel mPaymentModel;
	private InfoModel mInfoModel;
	#endregion

	/// <summary>
	/// Only these notices reach NotifyHandler; a new case there also needs an entry here.
	/// </summary>
	private IList<string> _noticeList = new string[] {
		PayMentNote.MV_PRODUTION_LIST_SUCC,
		PayMentNote.IOS_IAP_FAIL
	};
	

	public PayPopWin () {}
	private void Awake(){

		mPaymentModel = Common.facade.RetrieveModel( PaymentModel.NAME ) as PaymentModel;
		mInfoModel = Common.facade.RetrieveModel( InfoModel.NAME ) as InfoModel;

		UIEventListener.Get(m_btn_close).onClick = onCloseClick;
	}

	private void onCloseClick(GameObject go){
		Common.ui.ClosePopUpWinByName("UI/Pay/PayPopWin");
	}

	#region INoticeResponder members
	public System.Collections.Generic.IList<string> NotificationList ()
	{
		return _noticeList;
	}
	
	public void NotifyHandler (INotification note)
	{
		switch (note.Type) {
		case PayMentNote.MV_PRODUTION_LIST_SUCC:
			onProListSucc();
			break;
		case PayMentNote.IOS_IAP_FAIL:
			Common.ui.HideNetWorkModal();
			break;
		}
	}
	#endregion

	private void onProListSucc(){
		// Old rows are destroyed first, so a repeated list reply never duplicates items.
		MyTools.DestroyChildren(m_grid_list.gameObject);
		foreach( ProductionVO vo in mPaymentModel.proList){
			GameObject go = Common.res.AddChildLocal(m_grid_list.gameObject,"UI/Pay/PaymentItem");
			PaymentItem pay = go.GetComponent<PaymentItem>();
			pay.vo = vo;
			// The handler is bound to the buy button, not the row, so onPayByIdClick must climb to
			// the parent to find the product.
			UIEventListener.Get(pay.m_btn_buy).onClick = onPayByIdClick;
		}
		m_grid_list.repositionNow = true;
	}

	private void onPayByIdClick(GameObject go){
		// The buy button must stay a direct child of the PaymentItem row, or this lookup finds no
		// product.
		ProductionVO vo = go.transform.parent.GetComponent<PaymentItem>().vo;

		// With no payment channel enabled, buying is refused with a tip.
		if( !Common.isOpenALiPay && !Common.isOpenIOSIAP && !Common.isOpenWPIAP ){
			Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("not_open"));
			return;
		}
		
		// With only Alipay on, checkout opens straight away without the chooser.
		if( Common.isOpenALiPay && !Common.isOpenIOSIAP && !Common.isOpenWPIAP ){
			string temp = string.Empty;
			temp = "android";
			// Builds the same query as the chooser's Alipay path: role id, the product's alipayId
			// and rmb fee, with client fixed to android.
			string url = Common.alipayHost + "roleId=" + mInfoModel.selfRoleVO.roleId + "&appId=ballcraft" + "&productId=" + vo.alipayId + "&serverId=1&fee="+ vo.rmb + "&client="+temp;
			Common.ui.OpenPopUpWindow("UI/Pay/PayPop", url);
		}else if( !( Common.isOpenIOSIAP && !Common.isOpenALiPay && !Common.isOpenWPIAP ) ){
			Common.ui.OpenPopUpWindow("UI/Pay/ChoosePayWay", vo);
		}
	}

	public override void OnShow(object data)
	{
		m_scroll_view.ResetPos();
		MyTools.DestroyChildren(m_grid_list.gameObject);
		// Receipts are checked and store listings loaded before the product list is requested.
		mPaymentModel.DoCheckReceiptsAsk();
		mPaymentModel.DoLoadProductListingsByProductIdsAsk();

		mPaymentModel.DoProdutionListAsk();
	}
	public override void OnHide(){
		m_scroll_view.ResetPos();
		MyTools.DestroyChildren(m_grid_list.gameObject);
	}
}
