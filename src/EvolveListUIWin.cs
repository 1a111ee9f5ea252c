/*
 * Lists the shown characters with their progress and keeps one selected, which fills the need text
 * and decides which of the three action buttons appear. OnShow builds the list and asks for the
 * item bag. Each notice either rebuilds the rows or, after an evolve, compose or craft succeeds,
 * asks for fresh character and bag data whose replies rebuild them.
 */
using UnityEngine;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;

/// <summary>
/// The player's characters with their progress: each owned form, and the first form of each character not
/// owned. For the chosen one it offers evolving (owned), composing from items (not owned) and crafting a
/// needed item; a character not owned also opens its get-way pop.
/// </summary>
public class EvolveListUIWin : GWindow, INoticeResponder {
	public GameObject m_btn_back;
	public UIGrid m_grid_list;
	public UILabel m_txt_role;
	public UILabel m_txt_need;
	public GameObject m_btn_evolve;
	public GameObject m_btn_compose;
	public GameObject m_btn_hecheng;
	public UILabel m_txt_hecheng;

	private InfoModel mInfoModel;
	private EvolveModel mEvolveModel;
	private AvatarVO mSelectedVO;
	private int mSelectedId;
	private int mCraftId;

	/// <summary>
	/// The two plain strings reach NotifyHandler's default branch, which rebuilds the list.
	/// </summary>
	private IList<string> _noticeList = new string[] { EvolveNote.MV_EVOLUTION_SUCC, EvolveNote.MV_COMPOSE_SUCC, EvolveNote.MV_GET_HECHENG_ITEM_SUCC,
		"mv_refresh_character_succ", "mv_get_item_pkg_succ" };

	void Awake() {
		mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
		mEvolveModel = Common.facade.RetrieveModel(EvolveModel.NAME) as EvolveModel;
		UIEventListener.Get(m_btn_back).onClick = go => Common.ui.SwitchWin("UI/Main/MainUIWin");
		UIEventListener.Get(m_btn_evolve).onClick = go => mEvolveModel.DoEvoLutionAsk(mSelectedVO.id);
		UIEventListener.Get(m_btn_compose).onClick = go => mEvolveModel.DoComposeSkinAsk(mSelectedVO.id);
		UIEventListener.Get(m_btn_hecheng).onClick = go => mEvolveModel.DoGetHechengItemAsk(mCraftId);
	}

	public override void OnShow(object data = null) {
		// Clearing the id makes updateList select the first row.
		mSelectedId = 0;
		updateList();
		mInfoModel.DoGetItemPkgAsk();
	}

	public IList<string> NotificationList() {
		return _noticeList;
	}

	public void NotifyHandler(INotification note) {
		switch (note.Type) {
		case EvolveNote.MV_EVOLUTION_SUCC:
		case EvolveNote.MV_COMPOSE_SUCC:
		case EvolveNote.MV_GET_HECHENG_ITEM_SUCC:
			// Moving mSelectedId to the next form keeps the evolved character selected after the
			// rebuild.
			if (note.Type == EvolveNote.MV_EVOLUTION_SUCC)
				mSelectedId = mSelectedVO.local.nextId;
			Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_get_succ_tip"));
			mInfoModel.DoRefreshCharacterAsk();
			mInfoModel.DoGetItemPkgAsk();
			break;
		default:
			updateList();
			break;
		}
	}

	void updateList() {
		MyTools.DestroyChildren(m_grid_list.gameObject);
		AvatarVO first = null, chosen = null;
		foreach (AvatarVO vo in mInfoModel.selfRoleVO.headAvatarList) {
			// A not-owned entry is listed only when isGetBase is false and the entry is the first
			// form (id equals baseIdMinId).
			if (!vo.isGet && (vo.isGetBase || vo.id != vo.local.baseIdMinId))
				continue;
			// Owned entries show the result of checkJinDu on a parsed next form, or 100 at the
			// last form; other entries are checked in place.
			if (vo.isGet && vo.local.nextId > 0) {
				AvatarVO next = AvatarVO.Parse(vo.local.nextId);
				mInfoModel.checkJinDu(next, false);
				vo.jindu = next.jindu;
			} else if (vo.isGet) {
				vo.jindu = 100;
			} else {
				mInfoModel.checkJinDu(vo);
			}
			GameObject row = Common.res.AddChildLocal(m_grid_list.gameObject, "UI/Evolve/EvolveRoleItem");
			row.transform.Find("m_txt_name").GetComponent<UILabel>().text = vo.local.name + " " + vo.local.star + "/" + vo.local.maxStar;
			row.transform.Find("m_txt_jindu").GetComponent<UILabel>().text = vo.jindu + "%";
			UIEventListener.Get(row).onClick = go => onRoleClick(vo);
			first = first ?? vo;
			if (vo.id == mSelectedId)
				chosen = vo;
		}
		m_grid_list.repositionNow = true;
		// An empty list selects nothing, leaving the previous selection and buttons as they were.
		if (first != null)
			select(chosen ?? first);
	}

	void onRoleClick(AvatarVO vo) {
		select(vo);
		if (!vo.isGet)
			Common.ui.OpenPopUpWindow("UI/Evolve/RoleGetWayPop", vo);
	}

	/// <summary>
	/// Shows what the next step needs: the next form's items when owned, the character's own items otherwise.
	/// </summary>
	void select(AvatarVO vo) {
		mSelectedVO = vo;
		mSelectedId = vo.id;
		// Owned: the next form's row, or null at the last form; not owned: the entry's own row.
		// Null hides the need lines and the evolve button.
		BallSaticVO need = vo.isGet ? (vo.local.nextId > 0 ? StaticDataModel.mStaticBallDic[vo.local.nextId] : null) : vo.local;
		m_txt_role.text = vo.local.name;
		m_txt_need.text = string.Empty;
		mCraftId = 0;
		if (need != null) {
			foreach (KeyValuePair<int, int> kv in need.requireDic) {
				ItemVO item = mInfoModel.getItemVO(kv.Key);
				m_txt_need.text += item.localvo.name + " " + item.num + "/" + kv.Value + "\n";
				// The first craftable required item (non-empty heChengDic) is offered; 0 hides the
				// craft button and clears its label.
				if (mCraftId == 0 && item.localvo.heChengDic.Count > 0)
					mCraftId = kv.Key;
			}
		}
		m_btn_evolve.SetActive(need != null && vo.isGet);
		m_btn_compose.SetActive(!vo.isGet);
		m_btn_hecheng.SetActive(mCraftId > 0);
		m_txt_hecheng.text = mCraftId > 0 ? StaticDataModel.mStaticItemDic[mCraftId].name : string.Empty;
	}
}
