/*
 * Holds two product lists for purchasing: store listings (mProductList) and server production
 * entries (mProList). NotifyHandler takes both server replies and local notifications. Server
 * replies rebuild mProList or show payment result tips. Local ones carry store listings to sort,
 * or receipts to send to the server for verification. Receipts from the list path are tagged "wp"
 * and iOS ones "apple" when they are sent as C2GSIAPVerifyOrderAsk.
 */
using System.Collections.Generic;
using UnityEngine;
using WPPayment;
using Game.FrameWork.Core;
using Game.FrameWork.Interfaces;

public class PaymentModel : Model, INoticeResponder
{
	public const string NAME = "PaymentModel";
	
	private List<IAPProductListing> mProductList;
	
	private List<ProductionVO> mProList;
	
	/// <summary>
	/// Mixes remote_notice_* server replies with locally posted types; each type needs a branch in
	/// NotifyHandler.
	/// </summary>
	private IList<string> _noticeList = new string[]{"remote_notice_ProdutionListBack", "remote_notice_IAPVerifyOrderBack", "list_update_succ", "unfull_fill_receipt_back", "remote_notice_ThirdOrderBack", "ios_iap_verify_order_ask"};

	public List<IAPProductListing> productList
	{
		get
		{
			return this.mProductList;
		}
	}
	
	public List<ProductionVO> proList
	{
		get
		{
			return this.mProList;
		}
	}
	
	public PaymentModel() {
		Common.facade.RegisterResponder(this);
		this.mProductList = new List<IAPProductListing>();
		this.mProList = new List<ProductionVO>();
	}
	
	public IList<string> NotificationList()
	{
		return _noticeList;
	}

	public void NotifyHandler(INotification note)
	{
		object body;
		string type;
		type = note.Type;
		if (type == "remote_notice_IAPVerifyOrderBack")
		{
			this.onIAPVerifyOrderBack(note.Body as RemoteMessageVO);
			return;
		}
		if (type == "remote_notice_ProdutionListBack")
		{
			this.onProdutionListBack(note.Body as RemoteMessageVO);
			return;
		}
		if (type == "list_update_succ")
		{
			body = note.Body;
			this.onListingInfoBack(body as List<IAPProductListing>);
			return;
		}
		if (type == "unfull_fill_receipt_back")
		{
			body = note.Body;
			this.onUnFulfillReceiptBack(body as List<string>);
			return;
		}
		if (type == "remote_notice_ThirdOrderBack")
		{
			this.onThirdOrderBack(note.Body as RemoteMessageVO);
			return;
		}
		if (type == "ios_iap_verify_order_ask")
		{
			body = note.Body;
			this.iosIAPVerifyOrderAsk(body as string[]);
			return;
		}
		return;
	}

	private void onThirdOrderBack(RemoteMessageVO data)
	{
		if (data.ErrorCode == 0)
		{
			// On error code 0, mv_pay_succ is always posted. The tip shows only when
			// Common.IsInPayment is false.
			Common.facade.SendNotification("mv_pay_succ");
			
			if(!Common.IsInPayment)
			{
				Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("pay_succ_tip"));
			}
		}
		return;
	}

	private void onProdutionListBack(RemoteMessageVO data)
	{
		GS2CProdutionListBack msg;
		msg = (data.MsgData as GS2CProdutionListBack);
		if (data.ErrorCode == 0)
		{
			this.mProList.Clear();
			for (int i = 0; i < msg.productions.Count; i++)
			{
				ProductionVO vo = ProductionVO.Parse(msg.productions[i]);
				this.mProList.Add(vo);
			}
			Common.facade.SendNotification("mv_prodution_list_succ");
		}
		return;
	}

	public void DoProdutionListAsk()
	{
		C2GSProdutionListAsk msg;
		msg = new C2GSProdutionListAsk();
		Common.gServer.SendMsg(msg, false);
		return;
	}

	private void onIAPVerifyOrderBack(RemoteMessageVO data)
	{
		GS2CIAPVerifyOrderBack msg;
		msg = (data.MsgData as GS2CIAPVerifyOrderBack);
		if (data.ErrorCode == 0)
		{
			// Only "success", "complete" and "error" produce a tip; any other state, or a nonzero
			// error code, produces none.
			if (msg.product.state == "success" || msg.product.state == "complete")
			{
				Debug.Log(msg.product.state);
				if(msg.product.state == "success")
				{
					Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("pay_succ_tip"));
				}
				else
				{
					Common.ui.ShowTips("UI/Common/ShowInfoTip", "Receipt has been Verified");
				}
			}
			else if (msg.product.state == "error")
			{
				Common.ui.ShowTips("UI/Common/ShowInfoTip", "Receipt illegal");
			}
		}
		return;
	}

	public void DoCheckReceiptsAsk()
	{
	}
	
	public void DoFulfillProductAsk(string pId)
	{
	}
	
	public void DoPurchaseProductAsk(string pId)
	{
	}
	
	public void DoLoadProductListingsByProductIdsAsk()
	{
	}

	private void onUnFulfillReceiptBack(List<string> receipts)
	{
		int i;
		string receipt;
		int num2 = receipts.Count;
		for(i = 0; i < num2; i++)
		{
			receipt = receipts[i];
			// Sends one verify request per receipt in list order, with an empty second argument
			// and the "wp" tag.
			Common.gServer.SendMsg(new C2GSIAPVerifyOrderAsk(receipt, string.Empty,"wp"), false);
			
			Debug.Log("receipts:"+receipt);
		}
		return;
	}
	
	private void onListingInfoBack(List<IAPProductListing> listings)
	{
		this.mProductList.Clear();
		for (int i = 0; i < listings.Count; i++)
		{
			this.mProductList.Add(listings[i]);
		}
		// Copies the listings rather than keeping the caller's list, then orders them by numeric
		// price through itemSortByPriceASC.
		this.mProductList.Sort(itemSortByPriceASC);
		Common.facade.SendNotification("mv_list_info_succ");
	}

	public static int itemSortByPriceASC(IAPProductListing a, IAPProductListing b)
	{
		// Strips the "¥" sign and parses the rest as a number. For example, "¥6.00" becomes 6 and
		// "¥30.00" becomes 30, so the 6 item sorts first. double.Parse throws on text left over
		// that is not numeric.
		double v1 = double.Parse( a.FormattedPrice.Replace("¥",string.Empty));
		double v2 = double.Parse( b.FormattedPrice.Replace("¥",string.Empty));
		if(v1 < v2)
		{
			return -1;
		}
		else if(v1 > v2)
		{
			return 1;
		}
		return 0;
	}
	
	public void iosIAPVerifyOrderAsk(string[] data)
	{
		// Sends data[0] and data[1] only when logged in and not in the battle window. Otherwise
		// nothing is sent and Common.ios_data_list is left as it was.
		if (Common.isLoginSucc && !Common.isInBattleWin)
		{
			Common.gServer.SendMsg(new C2GSIAPVerifyOrderAsk(data[0],data[1],"apple"), false);
			Common.ios_data_list = null;
		}
	}
}
