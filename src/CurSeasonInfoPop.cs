/*
 * Popup that shows the local description of the SeasonRankVO passed to OnShow, and closes itself
 * by its window name on the close button.
 */
using UnityEngine;

public class CurSeasonInfoPop : GWindow {
	public UILabel m_txt_cur_info;
	public GameObject m_btn_close;

	private SeasonRankVO mvo;
	
	void Awake(){
		UIEventListener.Get(m_btn_close).onClick = onCloseClick;
	}

	void onCloseClick(GameObject go){

		Common.ui.ClosePopUpWinByName(winName);
	}

	public override void OnShow (object data = null)
	{
		mvo = data as SeasonRankVO;
		m_txt_cur_info.text = mvo.localvo.desc;
	
	}
}
