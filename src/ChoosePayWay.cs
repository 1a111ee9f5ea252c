/*
 * Popup that lets the player pick a payment channel for the product handed to OnShow. Awake
 * fetches the info and payment models from the facade and wires the two channel buttons and the
 * window itself to click handlers. The Alipay handler builds a URL from the held product and the
 * player's role, then opens it in the pay popup. The window also listens for the iOS
 * purchase-failure notice and hides the network modal when it arrives.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;

public class ChoosePayWay : GWindow , INoticeResponder
{
	#region Inspector属性

	public GameObject m_btn_iap;
	public GameObject m_btn_ali;


	#endregion

	#region MVC
	//Model
	private InfoModel mInfoModel;
	private PaymentModel mPaymentModel;
	#endregion

	private IList<string> _noticeList = new string[] {
		PayMentNote.IOS_IAP_FAIL
	};

	/// <summary>
	/// Replaced in OnShow and set to null in OnHide, so the Alipay handler depends on OnShow having
	/// received a ProductionVO.
	/// </summary>
	private ProductionVO payvo = new ProductionVO();

	public ChoosePayWay() {}
	private void Awake(){
		mPaymentModel = Common.facade.RetrieveModel(PaymentModel.NAME) as PaymentModel;
		mInfoModel = Common.facade.RetrieveModel(InfoModel.NAME) as InfoModel;

		UIEventListener.Get(m_btn_ali).onClick = onAliClick;
		UIEventListener.Get(m_btn_iap).onClick = onIapClick;
		// Clicking the window's own background closes it.
		UIEventListener.Get(this.gameObject).onClick = onCloseClick;
	}

	private void onCloseClick(GameObject go){
		Common.ui.ClosePopUpWinByName("UI/Pay/ChoosePayWay");
	}

	private void onIapClick(GameObject go){
		//苹果支付
		Common.ui.ClosePopUpWinByName("UI/Pay/ChoosePayWay");
	}
	
	private void onAliClick(GameObject go){
		string temp = string.Empty;
		temp = "android";
		// The query carries the role id, the product's Alipay id and price, server id 1 and
		// client=android, and the whole URL becomes the pay popup's data.
		string url = Common.alipayHost + "roleId=" + mInfoModel.selfRoleVO.roleId + "&appId=ballcraft" + "&productId=" + payvo.alipayId + "&serverId=1&fee="+ payvo.rmb + "&client="+temp;
		Common.ui.OpenPopUpWindow("UI/Pay/PayPop", url);
		Common.ui.ClosePopUpWinByName("UI/Pay/ChoosePayWay");
	}

	public override void OnShow(object data = null){
		payvo = data as ProductionVO;
	}
	
	public override void OnHide(){
		this.payvo = null;
	}

	#region INoticeResponder members	
	public IList<string> NotificationList ()
	{
		return _noticeList;
	}
	
	public void NotifyHandler (INotification note)
	{
		switch (note.Type) {
		case PayMentNote.IOS_IAP_FAIL:
			Common.ui.HideNetWorkModal();
			break;
		}
	}
	#endregion
}
