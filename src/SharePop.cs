using UnityEngine;

/// <summary>
/// Share pop-up: shows the text given as show data and shares it.
/// </summary>
public class SharePop : GWindow
{
	public UILabel m_txt_desc;
	public GameObject m_btn_share;
	public GameObject m_btn_close;

	void Awake()
	{
		UIEventListener.Get(m_btn_share).onClick = onShareClick;
		UIEventListener.Get(m_btn_close).onClick = onCloseClick;
	}

	void onShareClick(GameObject go)
	{
		Common.shareTools.ShareAPI(m_txt_desc.text);
		Common.ui.ClosePopUpWinByName(winName);
	}

	void onCloseClick(GameObject go)
	{
		Common.ui.ClosePopUpWinByName(winName);
	}

	public override void OnShow(object data = null)
	{
		m_txt_desc.text = data as string;
	}
}
