/*
 * Keeps the latest ranking list: DoGetRankAsk sends the request, and the GetRankBack reply,
 * delivered because the constructor registers this responder, rebuilds the list only on success
 * and then sends MV_GET_RANK_SUCC; a failed reply keeps the old rows.
 */
using System.Collections.Generic;
using Game.FrameWork.Core;
using Game.FrameWork.Interfaces;

/// <summary>
/// Holds the last ranking list fetched; every reply replaces it and sends "mv_get_rank_succ".
/// </summary>
public class RankModel : Model, INoticeResponder
{
	public const string NAME = "RankModel";

	private List<RankVO> mRankList = new List<RankVO>();

	private IList<string> _noticeList = new string[]{RemoteNotification.GetRankBack};

	public RankModel() {
		Common.facade.RegisterResponder(this);
	}

	public List<RankVO> rankList {
		get {
			return this.mRankList;
		}
	}

	public IList<string> NotificationList()
	{
		return _noticeList;
	}

	public void NotifyHandler( INotification note )
	{
		switch (note.Type)
		{
		case RemoteNotification.GetRankBack:
			onGetRankBack(note.Body as RemoteMessageVO);
			break;
		}
	}

	private void onGetRankBack(RemoteMessageVO data)
	{
		GS2CGetRankBack msg = data.MsgData as GS2CGetRankBack;
		if (data.ErrorCode == ErrorCode.SUCCESS)
		{
			mRankList.Clear();
			// rankList, sex and cosDiyPicList are parallel arrays read by the same index, so sex
			// and cosDiyPicList need at least as many entries as rankList.
			for (int i = 0; i < msg.rankList.Count; i++)
			{
				mRankList.Add(RankVO.Parse(msg.rankList[i], msg.sex[i], msg.cosDiyPicList[i]));
			}
			Common.facade.SendNotification(RankNote.MV_GET_RANK_SUCC);
		}
	}

	/// <summary>
	/// type is the int value of a rankType.
	/// </summary>
	public void DoGetRankAsk(int type)
	{
		Common.gServer.SendMsg(new C2GSGetRankAsk(type));
	}
}
