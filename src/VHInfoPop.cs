/*
 * Popup that sets the localized challenge-mode rules text on each show and closes itself by its
 * own window name.
 */
using UnityEngine;

/// <summary>
/// The rules of challenge mode.
/// </summary>
public class VHInfoPop : GWindow
{
	public UILabel m_txt_info;
	public GameObject m_btn_close;

	void Awake()
	{
		UIEventListener.Get(m_btn_close).onClick = onCloseClick;
	}

	private void onCloseClick(GameObject go)
	{
		Common.ui.ClosePopUpWinByName(winName);
	}

	public override void OnShow(object data = null)
	{
		m_txt_info.text = Lang.Get("vh_info_tip");
	}
}
