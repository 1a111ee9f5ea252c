using System.Collections.Generic;
using Game.FrameWork.Core;
using Game.FrameWork.Interfaces;

/// <summary>
/// Sign-in days, magic boxes and coin buying. Each reply updates the lists first and then sends its
/// ActivityNote notice.
/// </summary>
public class ActivityModel : Model, INoticeResponder
{
	public const string NAME = "ActivityModel";

	public List<SevenVO> sevenList = new List<SevenVO>();

	/// <summary>
	/// The current sign-in day (1-based): the number of days already reached.
	/// </summary>
	public int scrollDay;

	public List<ChestVO> chestList = new List<ChestVO>();

	/// <summary>
	/// Rewards of the last opened magic box.
	/// </summary>
	public List<RewardDropVO> rewardList = new List<RewardDropVO>();

	private IList<string> _noticeList = new string[]{RemoteNotification.BuyCoinBack, RemoteNotification.GetMagicBoxBack, RemoteNotification.BuyMagicBoxBack, RemoteNotification.GetSignBack, RemoteNotification.GetSignRewardBack};

	public ActivityModel() {
		Common.facade.RegisterResponder(this);
	}

	public IList<string> NotificationList()
	{
		return _noticeList;
	}

	public void NotifyHandler( INotification note )
	{
		RemoteMessageVO data = note.Body as RemoteMessageVO;
		switch (note.Type)
		{
		case RemoteNotification.BuyCoinBack:
			Common.facade.SendNotification(data.ErrorCode == 0 ? ActivityNote.MV_BUY_COIN_SUCC : ActivityNote.MV_BUY_COIN_FAIL);
			break;
		case RemoteNotification.GetMagicBoxBack:
			onGetMagicBoxBack(data);
			break;
		case RemoteNotification.BuyMagicBoxBack:
			onBuyMagicBoxBack(data);
			break;
		case RemoteNotification.GetSignBack:
			onGetSignBack(data);
			break;
		case RemoteNotification.GetSignRewardBack:
			onGetSignRewardBack(data);
			break;
		}
	}

	private void onGetSignBack(RemoteMessageVO data)
	{
		GS2CGetSignBack msg = data.MsgData as GS2CGetSignBack;
		if (data.ErrorCode == ErrorCode.SUCCESS)
		{
			sevenList.Clear();
			scrollDay = 0;
			for (int i = 0; i < msg.signList.Count; i++)
			{
				sevenList.Add(SevenVO.Parse(i + 1, msg.signList[i], msg.isFirst == 1));
				if (msg.signList[i] != -1)
				{
					scrollDay = i + 1;
				}
			}
			Common.facade.SendNotification(ActivityNote.MV_GET_SIGN_SUCC);
		}
	}

	/// <summary>
	/// The claimable day becomes claimed, so a redraw from the cached list is current.
	/// </summary>
	private void onGetSignRewardBack(RemoteMessageVO data)
	{
		if (data.ErrorCode == ErrorCode.SUCCESS)
		{
			for (int i = 0; i < sevenList.Count; i++)
			{
				if (sevenList[i].state == 0)
				{
					sevenList[i].state = 1;
				}
			}
			Common.facade.SendNotification(ActivityNote.MV_GET_SIGN_REWARD_SUCC);
		}
	}

	private void onGetMagicBoxBack(RemoteMessageVO data)
	{
		GS2CGetMagicBoxBack msg = data.MsgData as GS2CGetMagicBoxBack;
		if (data.ErrorCode == ErrorCode.SUCCESS)
		{
			chestList.Clear();
			for (int i = 0; i < msg.magicBoxList.Count; i++)
			{
				chestList.Add(ChestVO.Parse(msg.magicBoxList[i]));
			}
			Common.facade.SendNotification(ActivityNote.MV_GET_MAGIC_BOX_SUCC);
		}
	}

	/// <summary>
	/// On success the box counts are fetched again, which ends in mv_get_magic_box_succ.
	/// </summary>
	private void onBuyMagicBoxBack(RemoteMessageVO data)
	{
		GS2CBuyMagicBoxBack msg = data.MsgData as GS2CBuyMagicBoxBack;
		if (data.ErrorCode == 0)
		{
			rewardList.Clear();
			for (int i = 0; i < msg.item.Count; i++)
			{
				rewardList.Add(RewardDropVO.Parse(msg.item[i]));
			}
			Common.facade.SendNotification(ActivityNote.MV_BUY_MAGIC_BOX_SUCC);
			DoGetMagicBoxAsk();
		}
		else
		{
			Common.facade.SendNotification(ActivityNote.MV_BUY_MAGIC_BOX_FAIL);
		}
	}

	public void DoGetSignAsk()
	{
		Common.gServer.SendMsg(new C2GSGetSignAsk());
	}

	public void DoGetSignRewardAsk()
	{
		Common.gServer.SendMsg(new C2GSGetSignRewardAsk());
	}

	public void DoGetMagicBoxAsk()
	{
		Common.gServer.SendMsg(new C2GSGetMagicBoxAsk());
	}

	/// <summary>
	/// Opens an owned box, or buys and opens one when none is owned.
	/// </summary>
	public void DoBuyMagicBoxAsk(int id)
	{
		Common.gServer.SendMsg(new C2GSBuyMagicBoxAsk(id));
	}

	public void DoBuyCoinAsk(int id)
	{
		Common.gServer.SendMsg(new C2GSBuyCoinAsk(id));
	}
}
