using UnityEngine;

/// <summary>
/// Level-up tip: shows the new level given as show data until it is clicked.
/// </summary>
public class LVUpPop : GWindow
{
	public UILabel m_txt_lv;
	public GameObject m_btn_ok;

	void Awake()
	{
		UIEventListener.Get(m_btn_ok).onClick = onOkClick;
	}

	void onOkClick(GameObject go)
	{
		Common.ui.CloseTips();
	}

	public override void OnShow(object data = null)
	{
		m_txt_lv.text = Lang.Get("txt_lv_tip") + (int)data;
	}
}
