using System.Collections.Generic;
using Game.FrameWork.Interfaces;
using UnityEngine;

/// <summary>
/// Account login pop-up: logs in with a bound account and its password. The login reply keeps only
/// the account id, so the password is kept here once the login succeeds, for checkLogin at the next
/// start.
/// </summary>
public class ChangeAccIdPop : GWindow, INoticeResponder
{
	public UIInput m_input_acc;
	public UIInput m_input_pwd;
	public GameObject m_btn_login;
	public GameObject m_btn_close;

	private InfoModel mInfoModel;
	private string pwd = string.Empty;
	private IList<string> _noticeList = new string[] { "mv_login_succ" };

	void Awake()
	{
		mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
		UIEventListener.Get(m_btn_login).onClick = onLoginClick;
		UIEventListener.Get(m_btn_close).onClick = onCloseClick;
	}

	void onLoginClick(GameObject go)
	{
		if (!new System.Text.RegularExpressions.Regex(@"^1\d{10}$").IsMatch(m_input_acc.value))
		{
			Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("email_format_err_tip"));
			return;
		}
		if (m_input_pwd.value == string.Empty)
		{
			Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("pwd_none_tip"));
			return;
		}
		pwd = m_input_pwd.value;
		mInfoModel.DoLoginAsk(m_input_acc.value, pwd, 1);
	}

	void onCloseClick(GameObject go)
	{
		Common.ui.ClosePopUpWinByName(winName);
	}

	public IList<string> NotificationList()
	{
		return _noticeList;
	}

	public void NotifyHandler(INotification note)
	{
		if (pwd != string.Empty)
		{
			PlayerPrefs.SetString("pwd", pwd);
			Common.ui.ClosePopUpWinByName(winName);
		}
	}

	public override void OnShow(object data = null)
	{
		pwd = string.Empty;
		m_input_acc.value = string.Empty;
		m_input_pwd.value = string.Empty;
	}
}
