/*
 * Rotates short broadcast messages through a banner. Each refresh shows the next queued player
 * message if there is one, otherwise the next one-time system message, otherwise the next looping
 * system message, and otherwise it clears the banner. A refresh runs on the first frame, every 10
 * seconds after the previous one, and whenever mv_send_radio_info_succ arrives. The first two
 * ChatModel lists are consumed from the front, while the loop list is only read through an index.
 */
using System;
using Game.FrameWork.Interfaces;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HornInfoItem : GWindow , INoticeResponder
{
	public UILabel m_txt_horn;
	public UISprite m_horn_bg;
	
	private ChatModel mChatModel;
	private int sysLoopShowIndex = 0;
	
	private float lastHornUpdateTime = 0;
	
	private IList<string> _noticeList = new string[]{
		"mv_send_radio_info_succ",
	};
	// Use this for initialization
	void Awake () {
		mChatModel = (ChatModel)Common.facade.RetrieveModel ("ChatModel");
	}
	
	public IList<string> NotificationList()
	{
        return _noticeList;
    }
	
	
	public void NotifyHandler( INotification note )
   	{
        switch ( note.Type ) {
		case "mv_send_radio_info_succ": onSendRadioInfoSucc(); break;
		}
	}
	
	void onSendRadioInfoSucc()
	{
		updateHornLayer();
	}
	
	void updateHornLayer()
	{
		// 显在玩家喇叭信息
		if (mChatModel.hornShowInBattle.Count > 0) {
			string msg = mChatModel.hornShowInBattle[0];
			mChatModel.hornShowInBattle.RemoveAt(0);
			
			m_txt_horn.text = msg;
			m_horn_bg.alpha = 0.6f;
			lastHornUpdateTime = Time.realtimeSinceStartup;
		// 显示一次系统喇叭信息
		} else if (mChatModel.sysOnceShowInBattle.Count > 0) {
			string msg = mChatModel.sysOnceShowInBattle[0];
			mChatModel.sysOnceShowInBattle.RemoveAt(0);
			
			m_txt_horn.text = msg;
			m_horn_bg.alpha = 0.6f;
			lastHornUpdateTime = Time.realtimeSinceStartup;
		// 循环显示系统喇叭信息
		} else if (mChatModel.sysLoopShowInBattle.Count > sysLoopShowIndex) {
			string msg = mChatModel.sysLoopShowInBattle[sysLoopShowIndex];
			sysLoopShowIndex ++;
			// Wraparound: with three loop messages the index goes 0, 1, 2 and back to 0.
			if (sysLoopShowIndex == mChatModel.sysLoopShowInBattle.Count) {
				sysLoopShowIndex = 0;
			}
			
			m_txt_horn.text = msg;
			m_horn_bg.alpha = 0.6f;
			lastHornUpdateTime = Time.realtimeSinceStartup;
		// 清空ui界面信息
		} else {
			sysLoopShowIndex = 0;
			m_txt_horn.text = string.Empty;
			m_horn_bg.alpha = 0f;
			lastHornUpdateTime = Time.realtimeSinceStartup;
		}
	}
	
	void Update(){
		// A value of 0 forces the first refresh. Every branch of updateHornLayer sets the time, so
		// after that only the 10-second rule applies.
		if (Time.realtimeSinceStartup - lastHornUpdateTime > 10 || lastHornUpdateTime == 0) {
			updateHornLayer();
		}
	}
}
