/*
 * Keeps the client's cached lists of related roles and passes them between the game server and the
 * views. Each public Do...Ask method builds a request and sends it through Common.gServer. The
 * reply arrives later as a notification, and NotifyHandler routes it by type to the matching
 * private on...Back handler. On success, a handler rebuilds showFriendList or searchFriendList
 * from the reply, then sends an "mv_" notification so views can read the refreshed list. The
 * friend, fans, Chouren, mutual and Pingbi replies all share showFriendList, so the reply that
 * arrives last decides its contents. Of the failure replies, only the Pingbi option reply is
 * reported.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;
using Game.FrameWork;
using Game.FrameWork.Core;
using Game.FrameWork.Interfaces;



/// <summary>
/// Implements INoticeResponder so the facade can deliver server replies. The types returned by
/// NotificationList and the cases in NotifyHandler must match, because a type missing from the
/// switch falls through with no action.
/// </summary>
public class FriendModel : Model , INoticeResponder
{
	public const string NAME = "FriendModel";
    /**
     * 需要监听的通知事件列表
     * 方便维护
     */
    private IList<string> _noticeList = new String[] { 
        "remote_notice_GetFriendBack",
        "remote_notice_GetFansBack",
        "remote_notice_GetChourenBack",
        "remote_notice_GuanzhuBack",
        "remote_notice_SelectRoleBack",
        "remote_notice_GetDoubleFriendABack",
        "remote_notice_GetPingbiListBack",
        "remote_notice_PingbiListOptionBack"};
    /**
     * 缓存的好友数据
     * */
    private List<FriendVO> mShowFriendList = new List<FriendVO>();
    /// <summary>
    /// Returns the live list, not a copy, so a view that keeps this reference sees it cleared and
    /// refilled by every later reply.
    /// </summary>
    public List<FriendVO> showFriendList
    {
        get
        {
            return mShowFriendList;
        }
    }
    /**
     * 搜索到的好有数据
     * */
    private List<FriendVO> mSearchFriendList = new List<FriendVO>();
    /// <summary>
    /// Only role search replies fill this list, so it keeps the last search results while the other
    /// replies reuse showFriendList.
    /// </summary>
    public List<FriendVO> searchFriendList
    {
        get
        {
            return mSearchFriendList;
        }
    }
    /// <summary>
    /// Registering here means replies can reach this instance as soon as it is constructed.
    /// </summary>
    public FriendModel()
    {
        Common.facade.RegisterResponder(this);    					// 注册事件反馈实例到通知中心
    }

    public IList<string> NotificationList()
    {
        return _noticeList;
    }


    /// <summary>
    /// Each case casts the body with "as", so a body of another type reaches its handler as null.
    /// </summary>
    public void NotifyHandler(INotification note)
    {
        switch (note.Type)
        {
            case "remote_notice_GetFriendBack":				// 获取好友返回
                onGetFriendBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_GetFansBack":				// 获取粉丝返回
                onGetFansBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_GetChourenBack":				// 获取仇人
                onGetChourenBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_GuanzhuBack":				// 关注返回
                onGuanzhuBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_SelectRoleBack":				// 搜索角色返回
                onSelectRoleBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_GetDoubleFriendABack":				// 获取互粉返回
                 onGetDoubleFriendBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_GetPingbiListBack":				// 获取屏蔽列表返回
                onGetPingbiListBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_PingbiListOptionBack":				// 屏蔽列表操作返回
                onPingbiListOptionBack(note.Body as RemoteMessageVO);
                break;
        }
    }

    /// <summary>
    /// Holds the opt value of the most recent DoPingbiListOptionAsk, because the reply handler
    /// reads the option from here and not from the message. It is reset to 0 after each successful
    /// reply.
    /// </summary>
    private long lastOpt = 0;
    private void onPingbiListOptionBack(RemoteMessageVO data)
    {
        GS2CPingbiListOptionBack gsBack = data.MsgData as GS2CPingbiListOptionBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            showFriendList.Clear();

            for (int i = 0; i < gsBack.pingbis.Count; i++)
            {
                FriendVO vo = FriendVO.Parse(gsBack.pingbis[i]);
                showFriendList.Add(vo);
            }

            // Collapses the stored opt to 0 or 1. For example, a request sent with opt 0 reports
            // 0, and one sent with opt 2 or -1 reports 1. Because lastOpt is reset next, a second
            // success reply with no new request reports 0.
            int opt = (lastOpt == 0 ? 0 : 1);
            lastOpt = 0;
            // The list refresh is sent before the option result, so listeners for the list already
            // hold the new entries when the option success notice arrives.
            Common.facade.SendNotification("mv_get_pingbi_list_succ");
            Common.facade.SendNotification("mv_pingbi_list_option_succ", opt);
        }
        else
        {
            Common.facade.SendNotification("mv_pingbi_list_option_fail");
        }
    }

   /// <summary>
   /// Only one pending option is tracked. Calling this again before the reply overwrites lastOpt,
   /// so the earlier reply reports the newer value.
   /// </summary>
   public void DoPingbiListOptionAsk(long roleId, long opt)
    {
       lastOpt = opt;
        C2GSPingbiListOptionAsk st = new C2GSPingbiListOptionAsk(roleId, opt);
        Common.gServer.SendMsg(st, false);
    }

    private void onGetPingbiListBack(RemoteMessageVO data)
    {
        GS2CGetPingbiListBack gsBack = data.MsgData as GS2CGetPingbiListBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            // Each StPingbi carries its own sex and picture, so this list uses the one-argument
            // Parse and reads no parallel arrays, unlike the other lists.
            showFriendList.Clear();

            for (int i = 0; i < gsBack.pingbis.Count; i++)
            {
                FriendVO vo = FriendVO.Parse(gsBack.pingbis[i]);
                showFriendList.Add(vo);
            }
          
            Common.facade.SendNotification("mv_get_pingbi_list_succ");
        }
    }

    public void DoGetPingbiListAsk()
    {
        C2GSGetPingbiListAsk st = new C2GSGetPingbiListAsk();
        Common.gServer.SendMsg(st, false);
    }

    private void onGetDoubleFriendBack(RemoteMessageVO data)
    {
        GS2CGetDoubleFriendABack gsBack = data.MsgData as GS2CGetDoubleFriendABack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            mShowFriendList.Clear();

            for (int i = 0; i < gsBack.doubleFriends.Count; i++)
            {
                // sex and cosDiyPicList are read as arrays parallel to doubleFriends, using the
                // same index i. Each must have at least as many entries as doubleFriends.
                FriendVO vo = FriendVO.Parse(gsBack.doubleFriends[i],gsBack.sex[i],gsBack.cosDiyPicList[i]);
                // Mutual entries and friend entries are marked as friends, while Chouren and fans
                // entries are marked false.
                vo.isFriend = true;
                mShowFriendList.Add(vo);
            }
          
            Common.facade.SendNotification("mv_get_hufen_succ");
        }
    }

    public void DoGetDoubleFriendAsk()
    {
        C2GSGetDoubleFriendAsk st = new C2GSGetDoubleFriendAsk();
        Common.gServer.SendMsg(st, false);
    }


    private void onSelectRoleBack(RemoteMessageVO data)
    {
        GS2CSelectRoleBack gsBack = data.MsgData as GS2CSelectRoleBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            // Search writes to its own list, so a search does not replace the friend, fans or
            // Pingbi list shown from showFriendList.
            mSearchFriendList.Clear();

            for (int i = 0; i < gsBack.roleList.Count; i++)
            {
                FriendVO vo = FriendVO.Parse(gsBack.roleList[i], gsBack.sex[i], gsBack.cosDiyPicList[i]);
                mSearchFriendList.Add(vo);
            }
          
            Common.facade.SendNotification("mv_select_role_succ");
        }
    }

    public void DoSelectRoleAsk(string name, int index)
    {
        C2GSSelectRoleAsk st = new C2GSSelectRoleAsk(name,index);
        Common.gServer.SendMsg(st, false);
    }

    private void onGetChourenBack(RemoteMessageVO data)
    {
        GS2CGetChourenBack gsBack = data.MsgData as GS2CGetChourenBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            mShowFriendList.Clear();

            for (int i = 0; i < gsBack.Chouren.Count; i++)
            {
                FriendVO vo = FriendVO.Parse(gsBack.Chouren[i], gsBack.sex[i], gsBack.cosDiyPicList[i]);
                vo.isFriend = false;
                mShowFriendList.Add(vo);
            }
          
            Common.facade.SendNotification("mv_get_chou_ren_succ");
        }
    }

    public void DoGetChourenAsk()
    {
       C2GSGetChourenAsk st = new C2GSGetChourenAsk();
        Common.gServer.SendMsg(st, false);
    }

    private void onGetFansBack(RemoteMessageVO data)
    {
        GS2CGetFansBack gsBack = data.MsgData as GS2CGetFansBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {

            mShowFriendList.Clear();

            for (int i = 0; i < gsBack.fans.Count; i++)
            {
                FriendVO vo = FriendVO.Parse(gsBack.fans[i], gsBack.sex[i], gsBack.cosDiyPicList[i]);
                vo.isFriend = false;
                mShowFriendList.Add(vo);
            }
          
            Common.facade.SendNotification("mv_get_fans_succ");
        }
    }

    public void DoGetFansAsk()
    {
        C2GSGetFansAsk st = new C2GSGetFansAsk();
        Common.gServer.SendMsg(st, false);
    }

    private void onGetFriendBack(RemoteMessageVO data)
    {
        GS2CGetFriendBack gsBack = data.MsgData as GS2CGetFriendBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {

            mShowFriendList.Clear();

            for (int i = 0; i < gsBack.friends.Count; i++)
            {
                FriendVO vo = FriendVO.Parse(gsBack.friends[i],gsBack.sex[i], gsBack.cosDiyPicList[i]);
                vo.isFriend = true;
                mShowFriendList.Add(vo);
            }
            
            Common.facade.SendNotification("mv_get_friend_succ");
        }
    }

    public void DoGetFriendAsk()
    {
        C2GSGetFriendAsk st = new C2GSGetFriendAsk();
        Common.gServer.SendMsg(st, false);
    }

    /// <summary>
    /// The follow reply carries no list, so showFriendList keeps its old entries until another
    /// fetch reply arrives.
    /// </summary>
    private void onGuanzhuBack(RemoteMessageVO data)
    {
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {

            Common.facade.SendNotification("mv_follow_change_succ");
        }
    }

    public void DoGuanzhuAsk(long roleId, int state)
    {
        C2GSGuanzhuAsk st = new C2GSGuanzhuAsk(roleId, state);
        Common.gServer.SendMsg(st, false);
    }

}
