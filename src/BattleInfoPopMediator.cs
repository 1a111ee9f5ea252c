/*
 * Shows the selected role's battle stats and season list, both read from the shared info model.
 * The popup registers with the facade on show and removes itself on hide. The other-role notice
 * redraws the header and the season notice rebuilds the list. Hide also resets the scroll and
 * destroys the rows, so the next showing starts with an empty list.
 */
using UnityEngine;
using System.Collections;
using Game.FrameWork.Interfaces;
using System.Collections.Generic;

/// <summary>
/// Battle statistics popup for the selected role, with its season list below.
/// </summary>
public class BattleInfoPopMediator : GWindow,INoticeResponder {

	public GameObject m_go_diy_photo;
	public GameObject m_go_sys_photo;
	public UITexture m_t_avatar_diy;

	public UITexture m_t_avatar;
	public UILabel m_txt_name;
	public UILabel m_txt_lv;
	public UILabel m_txt_bscs;
	public UILabel m_txt_gjcs;
	public UILabel m_txt_zgts;
	public UILabel m_txt_zdzl;
	public UILabel m_txt_ljts;

	public UISprite m_s_sex;
	public UITexture m_t_coutry;
	public UILabel m_txt_Ip;

	public UIScrollView m_scroll_view;
	public UIGrid m_grid_list;

	private InfoModel mInfoModel;
	/// <summary>
	/// NotifyHandler maps each of these two notices to one redraw method.
	/// </summary>
	private IList<string> _noticeList = new List<string>{
		InfoNote.MV_GET_OTHER_ROLE_SUCC,
		InfoNote.MV_GET_SEASON_INFO_SUCC
	};
	
	void Awake(){
		// The model is fetched once here, and both draw methods read its selected role and season
		// list on every update.
		mInfoModel = Common.facade.RetrieveModel(InfoModel.NAME) as InfoModel;
	}

	public IList<string> NotificationList ()
	{
		return _noticeList;
	}
	
	public void NotifyHandler (INotification note)
	{
		switch(note.Type){
		case InfoNote.MV_GET_OTHER_ROLE_SUCC:
			updateInfo();
			break;
		case InfoNote.MV_GET_SEASON_INFO_SUCC:
			updateList();
			break;
		}
	}
	
	//初始化界面
	public override void OnShow (object data = null)
	{
		// Registering before drawing lets replies that arrive after the popup opens reach
		// NotifyHandler.
		Common.facade.RegisterResponder(this);
		// Skips drawing when no valid role is selected; the notices fill it in later.
		if(mInfoModel.roleInfoVOSelect!=null && mInfoModel.roleInfoVOSelect.roleId > 0){
			updateInfo();
			updateList();
		}
	}
	
	//界面关闭
	public override void OnHide ()
	{
		Common.facade.RemoveResponder(this);
		// Clearing the rows on hide keeps the previous role's seasons from showing on the next
		// open.
		m_scroll_view.ResetPos();
		MyTools.DestroyChildren(m_grid_list.gameObject);
	}

	private void updateInfo(){
		if(this.gameObject == null){
			return;
		}
		// A non-empty diyPicId shows the downloaded custom avatar. Otherwise the system head icon
		// is loaded by picId and made visible when its callback runs.
		if(mInfoModel.roleInfoVOSelect.diyPicId != string.Empty){
			m_go_diy_photo.SetActive(true);
			m_go_sys_photo.SetActive(false);
			Common.imgDownload.SetAsyncImage(mInfoModel.roleInfoVOSelect.diyPicId, m_t_avatar_diy, 500);
		}else{
			m_go_diy_photo.SetActive(false);
			m_go_sys_photo.SetActive(true);
			Common.res.GetHeadIconPicId(mInfoModel.roleInfoVOSelect.picId, (UnityEngine.Object asset) => {
				m_t_avatar.GetComponent<UITexture>().mainTexture = asset as Texture;
				m_t_avatar.gameObject.SetActive(true);
			});
		}
		m_txt_name.text = mInfoModel.roleInfoVOSelect.nick;
		m_txt_lv.text = mInfoModel.roleInfoVOSelect.lv.ToString();
		m_txt_bscs.text = mInfoModel.roleInfoVOSelect.playcount.ToString();
		m_txt_gjcs.text = mInfoModel.roleInfoVOSelect.winCount.ToString();
		m_txt_ljts.text = mInfoModel.roleInfoVOSelect.killSum.ToString();
		// Max weight goes through MyTools.WeightFormat instead of a plain number.
		m_txt_zdzl.text = MyTools.WeightFormat(mInfoModel.roleInfoVOSelect.maxWeight);
		m_txt_zgts.text = mInfoModel.roleInfoVOSelect.killMax.ToString();

		// The sprite name ends with the sex value, e.g. sex 1 gives "sex_1".
		m_s_sex.spriteName = "sex_"+mInfoModel.roleInfoVOSelect.sex;
		// An empty country_id clears both the flag and the city, so the previous role's values do
		// not stay on screen.
		if(mInfoModel.roleInfoVOSelect.country_id != string.Empty){
			Common.res.GetCountry(mInfoModel.roleInfoVOSelect.country_id, (UnityEngine.Object asset) => {
				m_t_coutry.mainTexture = asset as Texture;
			});
			m_txt_Ip.text = mInfoModel.roleInfoVOSelect.city;
		}else{
			m_t_coutry.mainTexture = null;
			m_txt_Ip.text = string.Empty;
		}
	}
	
	/// <summary>
	/// Rebuilds the whole season list from the model on each call, after resetting scroll.
	/// </summary>
	private void updateList(){
		if(this.gameObject == null){
			return;
		}
		m_scroll_view.ResetPos();
		MyTools.DestroyChildren(m_grid_list.gameObject);
		// One SeasonItem is created per model entry, e.g. three seasons give three rows.
		for(int i=0;i<mInfoModel.seasonList.Count;i++){
			SeasonItem item = Common.res.AddChildLocal(m_grid_list.gameObject, "UI/Social/SeasonItem").GetComponent<SeasonItem>();
			item.vo = mInfoModel.seasonList[i];
		}
		// Asks the grid to lay out the newly added rows again.
		m_grid_list.repositionNow = true;
	}
}
