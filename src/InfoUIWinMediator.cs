using UnityEngine;

/// <summary>
/// Personal info window: hosts the account (ZhxxUIWin) and achievement (AchievementUIWin) tabs; the
/// show data names the tab (infoType), none opens the account tab.
/// </summary>
public class InfoUIWinMediator : GWindow
{
	public GameObject m_btn_back;
	public GameObject m_btn_zhxx;
	public GameObject m_btn_cjxx;
	public GameObject m_win_panel;

	private GWindow contentWin;

	void Awake()
	{
		UIEventListener.Get(m_btn_back).onClick = onBackClick;
		UIEventListener.Get(m_btn_zhxx).onClick = delegate { showTab(infoType.zhxx); };
		UIEventListener.Get(m_btn_cjxx).onClick = delegate { showTab(infoType.cjxx); };
	}

	void onBackClick(GameObject go)
	{
		Common.ui.SwitchWin("UI/Main/MainUIWin");
	}

	public override void OnShow(object data = null)
	{
		showTab(data is infoType && (infoType)data == infoType.cjxx ? infoType.cjxx : infoType.zhxx);
	}

	public override void OnHide()
	{
		clearSubWin();
	}

	/// <summary>
	/// The sub-windows register themselves in OnShow and unregister in OnHide.
	/// </summary>
	void showTab(infoType type)
	{
		clearSubWin();
		string path = type == infoType.cjxx ? "UI/Info/AchievementUIWin" : "UI/Info/ZhxxUIWin";
		contentWin = Common.res.popWinAddChildLocal(m_win_panel, path).GetComponent<GWindow>();
		contentWin.winName = path;
		contentWin.OnShow();
	}

	void clearSubWin()
	{
		if (contentWin != null)
		{
			contentWin.OnHide();
			contentWin = null;
		}
		MyTools.DestroyChildren(m_win_panel);
	}
}
