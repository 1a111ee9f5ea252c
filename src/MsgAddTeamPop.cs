/*
 * Popup that shows a team message together with the sender's profile, with answer buttons. OnShow
 * keeps the MsgVO and asks InfoModel for the sender's role. When the fetched-role notice arrives,
 * the labels and avatar are filled from InfoModel.roleInfoVOSelect, along with the message text.
 * Either button sends the invite answer for the message id through TeamModel. The popup closes
 * only when the invite-result success notice comes back.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;

public class MsgAddTeamPop : GWindow , INoticeResponder
{
	#region Inspector属性
	public UITexture m_t_avatar;
	public UILabel m_txt_name;
	public UILabel m_txt_lv;
	public UILabel m_txt_bscs;
	public UILabel m_txt_gjcs;
	public UILabel m_txt_zgts;
	public UILabel m_txt_zdzl;
	public UILabel m_txt_ljts;
	public UILabel m_txt_fans;
	public UILabel m_txt_follow;
	public UILabel m_txt_team;
	public UILabel m_txt_info;

	public GameObject m_btn_cancel;
	public GameObject m_btn_ok;

	public GameObject m_btn_Close;


	#endregion

	#region MVC
	//Model
	private TeamModel mTeamModel;
	private InfoModel mInfoModel;
	#endregion

	private IList<string> _noticeList = new string[] {
		TeamNote.MV_INVITE_RESULT_SUCC,
		InfoNote.MV_GET_OTHER_ROLE_SUCC
	};

	private MsgVO vo;

	public MsgAddTeamPop() {}
	private void Awake(){
		mTeamModel = Common.facade.RetrieveModel(TeamModel.NAME) as TeamModel;
		mInfoModel = Common.facade.RetrieveModel(InfoModel.NAME) as InfoModel;

		UIEventListener.Get(m_btn_cancel).onClick = onCancelClick;
		UIEventListener.Get(m_btn_ok).onClick = onOkClick;
		UIEventListener.Get(m_btn_Close).onClick = onCloseClick;
	}

	private void onCloseClick(GameObject go){
		Common.ui.ClosePopUpWinByName("UI/Msg/MsgAddTeamPop");
	}

	/// <summary>
	/// Sends TeamModel.INVITE_DEIN for the message id. The popup stays open until
	/// TeamNote.MV_INVITE_RESULT_SUCC arrives.
	/// </summary>
	private void onCancelClick(GameObject go){
		mTeamModel.DoInviteResultAsk(vo.id,TeamModel.INVITE_DEIN);
	}

	private void onOkClick(GameObject go){
		mTeamModel.DoInviteResultAsk(vo.id,TeamModel.INVITE_AGREE);
	}

	#region INoticeResponder members
	public IList<string> NotificationList ()
	{
		return _noticeList;
	}
	
	public void NotifyHandler (INotification note)
	{
		switch (note.Type) {
			case TeamNote.MV_INVITE_RESULT_SUCC:
				onResultSucc();
				break;
			case InfoNote.MV_GET_OTHER_ROLE_SUCC:
				onGetOtherRoleSucc();
				break;
		}
	}
	#endregion

	private void onResultSucc(){
		Common.ui.ClosePopUpWinByName("UI/Msg/MsgAddTeamPop");
	}

	private void onGetOtherRoleSucc(){
		// The avatar texture is set inside the asset callback, so the image can appear after the
		// text labels. The texture object is switched on only at that point.
		Common.res.GetHeadIconPicId(mInfoModel.roleInfoVOSelect.picId,delegate(Object asset) {
			m_t_avatar.GetComponent<UITexture>().mainTexture = asset as Texture;
			m_t_avatar.gameObject.SetActive(true);
		});
		m_txt_name.text = mInfoModel.roleInfoVOSelect.nick;
		m_txt_lv.text = mInfoModel.roleInfoVOSelect.lv.ToString();
		m_txt_bscs.text = mInfoModel.roleInfoVOSelect.playcount.ToString();
		m_txt_gjcs.text = mInfoModel.roleInfoVOSelect.winCount.ToString();
		m_txt_ljts.text = mInfoModel.roleInfoVOSelect.killSum.ToString();
		m_txt_zdzl.text = MyTools.WeightFormat(mInfoModel.roleInfoVOSelect.maxWeight);
		m_txt_zgts.text = mInfoModel.roleInfoVOSelect.killMax.ToString();
		m_txt_fans.text = mInfoModel.roleInfoVOSelect.fanNum.ToString();
		m_txt_follow.text = mInfoModel.roleInfoVOSelect.followNum.ToString();
		m_txt_team.text = mInfoModel.roleInfoVOSelect.teamName;

		// vo is the message kept by OnShow, which has to run before the role request it sends can
		// come back here.
		m_txt_info.text = this.vo.info;
	}
	public override void OnShow(object data = null){
		this.vo = data as MsgVO;

		// Needs a MsgVO as data. The reply is handled in onGetOtherRoleSucc.
		mInfoModel.DoGetOtherRoleAsk(vo.roleId);


		// Answer buttons are shown only for messages of MsgVO.TYPE_NONE. Any other type shows the
		// message without them.
		if( vo.type == MsgVO.TYPE_NONE ){
			m_btn_cancel.SetActive(true);
			m_btn_ok.SetActive(true);
		}else{
			m_btn_cancel.SetActive(false);
			m_btn_ok.SetActive(false);
		}
	}

	public override void OnHide(){

	}
}
