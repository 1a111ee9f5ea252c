/*
 * Settings popup. The BGM and battle-circle buttons flip a shared setting and then redraw a paired
 * open/closed indicator. OnShow shows or hides the optional buttons from Common flags, redraws all
 * three indicators, writes the version labels and sets the notice dot. The other buttons copy the
 * QQ text, open the notice or help popup, clear the image download cache, or close the window by
 * winName.
 */
using UnityEngine;

public class SettingWinMediator : GWindow{
	#region  外部引用
	public GameObject m_btn_close;
	public GameObject m_btn_ok;
	public GameObject m_btn_help;
	public GameObject m_btn_battle;
	public GameObject m_btn_main;
	public GameObject m_btn_circle;
	
	public GameObject m_go_b_open;
	public GameObject m_go_b_close;
	public GameObject m_go_m_open;
	public GameObject m_go_m_close;
	public GameObject m_go_circle_open;
	public GameObject m_go_circle_close;
	public GameObject m_btn_copy;
	public GameObject m_btn_haoping;
	public GameObject m_btn_gonggao;
	
	public GameObject m_s_notice_tip;
	public UILabel m_txt_res;
	public UILabel m_txt_ver;
	public UILabel m_txt_qq;

	public GameObject m_btn_clear;
	#endregion
	
	
	public SettingWinMediator () {}
    private void Awake(){
		UIEventListener.Get(m_btn_close).onClick = onCloseClick;
		UIEventListener.Get(m_btn_ok).onClick = onOkClick;
		UIEventListener.Get(m_btn_help).onClick = onHelpClick;
		UIEventListener.Get(m_btn_main).onClick = onMainClick;
		UIEventListener.Get(m_btn_circle).onClick = onCircleClick;
		UIEventListener.Get(m_btn_battle).onClick = onBattleClick;
		UIEventListener.Get(m_btn_gonggao).onClick = onGonggaoClick;
		UIEventListener.Get(m_btn_copy).onClick = onCopyClick;
		UIEventListener.Get(m_btn_haoping).onClick = onHaopingClick;
		UIEventListener.Get(m_btn_clear).onClick = onClearClick;
	}

	private void onClearClick(GameObject go){
		Common.imgDownload.clearImg();
	}

	private void onHaopingClick(GameObject go){
	}

	/// <summary>
	/// Copies whatever text the QQ label currently holds, then shows the copy tip.
	/// </summary>
	private void onCopyClick(GameObject go){
		string qqnum = m_txt_qq.text;
		
		MyTools.copyTextTo(qqnum);
		Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("copy_qq_succ_tip") );
	}

	private void onGonggaoClick(GameObject go){
		// Opening the notice hides its dot until the next OnShow reads gm_player_notice_update
		// again.
		m_s_notice_tip.SetActive(false);
		Common.ui.OpenPopUpWindow("UI/Common/NoticePop");
	}
	
	private void onBattleClick(GameObject go){
		// The audio flags are flipped in place, and only their indicator pair is redrawn here.
		Common.audio.isPlayBattleBGM = !Common.audio.isPlayBattleBGM;
		setBattleBtn();
	}

	private void setBattleBtn(){
		m_go_b_close.SetActive(!Common.audio.isPlayBattleBGM);
		m_go_b_open.SetActive(Common.audio.isPlayBattleBGM);
	}

	private void onMainClick(GameObject go){
		Common.audio.isPlayMainBGM = !Common.audio.isPlayMainBGM;
		setMainBtn();
	}
	
	private void setMainBtn(){
		m_go_m_close.SetActive(!Common.audio.isPlayMainBGM);
		m_go_m_open.SetActive(Common.audio.isPlayMainBGM);
	}
	
	
	private void onCircleClick(GameObject go){
		// Only the values 0 and 1 are toggled. Any other value is left as it is but is still
		// written to PlayerPrefs under "battleCircle" and drawn as closed.
		if( Common.isShowBattleCircle == 1 ){
			Common.isShowBattleCircle = 0;
		}else if( Common.isShowBattleCircle == 0 ) {
			Common.isShowBattleCircle = 1;
		}
		PlayerPrefs.SetInt("battleCircle", Common.isShowBattleCircle);

		setCircleBtn();
	}

	private void setCircleBtn(){
		bool open = Common.isShowBattleCircle == 1 ? true : false;
		m_go_circle_close.SetActive(!open);
		m_go_circle_open.SetActive(open);
	}

	private void onHelpClick(GameObject go){
		Common.ui.OpenPopUpWindow("UI/Common/HelpPop");
	}
	
	private void onOkClick(GameObject go){
		Common.ui.ClosePopUpWinByName(winName);
	}
	
	private void onCloseClick(GameObject go){
		Common.ui.ClosePopUpWinByName(winName);
	}

	public override void OnShow(object data){
		if (Common.isShowNotice) {
			m_btn_gonggao.SetActive(true);
		} else {
			m_btn_gonggao.SetActive(false);
		}
		
		if (Common.isOpenStar) {
			m_btn_haoping.SetActive(true);
		} else {
			m_btn_haoping.SetActive(false);
		}
		
		// Help is hidden while Common.isAppAuditing is true.
		if (!Common.isAppAuditing) {
			m_btn_help.SetActive(true);
		} else {
			m_btn_help.SetActive(false);
		}
		setBattleBtn();
		setMainBtn();
		setCircleBtn();

		m_txt_ver.text = "ver:" + ClientInfo.Instance.version;
		// Joins the local resource version and Common.remoteResVersion with an underscore, giving
		// "res:3_5" for 3 and 5.
		m_txt_res.text = "res:" + ClientInfo.Instance.resVersion + "_" + Common.remoteResVersion;
		onNoticeUpdate();
	}
	
	private void onNoticeUpdate(){
		// The dot shows for any notice type other than NoNotice.
		bool isNotice = ClientSocketState.gm_player_notice_update == NoticeType.NoNotice ? false:true;
		m_s_notice_tip.SetActive(isNotice);
	}
}
