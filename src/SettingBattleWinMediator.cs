/*
 * Settings popup with two toggles. One flips the Common.audio battle music flag. The other flips
 * Common.isShowBattleCircle between 0 and 1, saves it to PlayerPrefs and sends a notification.
 * OnShow syncs both open and closed indicator pairs with the current values.
 */
using UnityEngine;

public class SettingBattleWinMediator : GWindow
{
	public GameObject m_btn_close;
	
	public GameObject m_go_circle_open;
	public GameObject m_go_circle_close;

	public GameObject m_go_b_open;
	public GameObject m_go_b_close;

	public GameObject m_btn_battle;
	public GameObject m_btn_circle;

	void Awake()
	{
		UIEventListener.Get(m_btn_close).onClick = onCloseClick;
		UIEventListener.Get(m_btn_circle).onClick = onCircleClick;
		UIEventListener.Get(m_btn_battle).onClick = onBattleClick;
	}
	
	private void onCloseClick(GameObject go)
	{
		Common.ui.ClosePopUpWinByName(winName);
	}

	private void onBattleClick(GameObject go)
	{
		Common.audio.isPlayBattleBGM = !Common.audio.isPlayBattleBGM;
		setBattleBtn();
	}

	private void setBattleBtn()
	{
		m_go_b_close.SetActive(!Common.audio.isPlayBattleBGM);
		m_go_b_open.SetActive(Common.audio.isPlayBattleBGM);
	}

	private void onCircleClick(GameObject go)
	{
		// Only 0 and 1 swap; any other value is left as it is, yet it is still saved and notified.
		if (Common.isShowBattleCircle == 1)
		{
			Common.isShowBattleCircle = 0;
		}
		else if (Common.isShowBattleCircle == 0)
		{
			Common.isShowBattleCircle = 1;
		}

		// Saved under the "battleCircle" key before "vv_circle_change_succ" is sent.
		PlayerPrefs.SetInt("battleCircle",Common.isShowBattleCircle);
		setCircleBtn();
		Common.facade.SendNotification("vv_circle_change_succ");
	}

	private void setCircleBtn()
	{
		// Exactly one of each indicator pair is active.
		bool isOpen = Common.isShowBattleCircle == 1?true:false;
		m_go_circle_close.SetActive(!isOpen);
		m_go_circle_open.SetActive(isOpen);
	}

	public override void OnShow(object data)
	{
		setBattleBtn();
		setCircleBtn();
	}
}
