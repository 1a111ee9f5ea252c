using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;
using UnityEngine;

/// <summary>
/// Opens, switches and closes the windows on the UI layers (root object "UI" with Main, Pop, Tip,
/// Battle, TopTween and Invitation). One instance is kept per window path and shown again on reuse;
/// it is named after the last part of its path.
/// </summary>
public class UIManager : MonoBehaviour
{
	public Camera mCamera;
	public GameObject mBattleRoot;
	public GameObject topTweenLayer;
	public GameObject invitationLayer;

	private GameObject mMainLayer;
	private GameObject mPopLayer;
	private GameObject mTipLayer;
	private Dictionary<string, GWindow> mWinDic = new Dictionary<string, GWindow>();
	private List<GWindow> mPopList = new List<GWindow>();
	private GWindow mCurWin;
	private GWindow mTip;
	private GameObject mPreLoadWin;
	private string mLastWinName = string.Empty;

	private const string NET_MODAL_WIN = "UI/Common/NetModalWin";
	private const string PRE_LOAD_WIN = "UI/Main/PreLoadWin";

	void Awake()
	{
		GameObject root = new GameObject("UI");
		mCamera = addLayer(root, "Camera").AddComponent<Camera>();
		mBattleRoot = addLayer(root, "Battle");
		mMainLayer = addLayer(root, "Main");
		mPopLayer = addLayer(root, "Pop");
		topTweenLayer = addLayer(root, "TopTween");
		invitationLayer = addLayer(root, "Invitation");
		mTipLayer = addLayer(root, "Tip");
	}

	GameObject addLayer(GameObject root, string name)
	{
		GameObject layer = new GameObject(name);
		layer.transform.SetParent(root.transform, false);
		return layer;
	}

	/// <summary>
	/// The window before the last switch.
	/// </summary>
	public string LastWinName {
		get { return mLastWinName; }
	}

	public void ShowPreLoadWin()
	{
		mPreLoadWin = Common.res.AddChildLocal(mMainLayer, PRE_LOAD_WIN);
	}

	/// <summary>
	/// Hides the current full window and shows winName; forceShow shows it again even when it is
	/// the current one.
	/// </summary>
	public void SwitchWin(string winName, object data = null, bool isModal = true, bool forceShow = false)
	{
		switchTo(winName, data, forceShow, false);
	}

	public void WinBack(object data = null)
	{
		if (mCurWin != null && mCurWin.preWin != string.Empty) {
			switchTo(mCurWin.preWin, data, false, true);
		}
	}

	void switchTo(string winName, object data, bool forceShow, bool isBack)
	{
		if (mCurWin != null && mCurWin.winName == winName && !forceShow) {
			return;
		}
		if (mPreLoadWin != null) {
			Destroy(mPreLoadWin);
			mPreLoadWin = null;
		}
		if (mCurWin != null) {
			mLastWinName = mCurWin.winName;
			hideWin(mCurWin);
		}
		GWindow win = getWin(winName, mMainLayer);
		// Going back keeps the target's own way back.
		if (!isBack && mLastWinName != winName) {
			win.preWin = mLastWinName;
		}
		mCurWin = win;
		showWin(win, data);
		// The top bar goes with every window but the login and the battle view (the results show a level-up on it),
		// the loudspeaker line with the battle view.
		setBar(UIWinName.NAVIGATION_WIN, winName != UIWinName.LOGIN_WIN && winName != UIWinName.GAME_VIEW_WIN);
		setBar(UIWinName.HORN_INFO_ITEM, winName == UIWinName.GAME_VIEW_WIN);
	}

	void setBar(string winName, bool show)
	{
		GWindow bar = show ? getWin(winName, mMainLayer) : cachedWin(winName);
		if (bar != null && bar.isHidden == show) {
			if (show) {
				showWin(bar, null);
			} else {
				hideWin(bar);
			}
		}
	}

	/// <summary>
	/// Opens a popup on the popup layer; a popup that is already open is only shown the new data.
	/// </summary>
	public void OpenPopUpWindow(string winName, object data = null, bool isModal = true)
	{
		openPopUp(winName, mPopLayer, data);
	}

	public void OpenPopUpWindow(string winName, GameObject parentLayer, Hashtable data = null)
	{
		openPopUp(winName, parentLayer, data);
	}

	void openPopUp(string winName, GameObject layer, object data)
	{
		GWindow win = getWin(winName, layer);
		if (mPopList.Contains(win)) {
			win.OnShow(data);
			return;
		}
		mPopList.Add(win);
		showWin(win, data);
	}

	public void ClosePopUpWinByName(string winName)
	{
		GWindow win = mPopList.Find(w => w.winName == winName);
		if (win != null) {
			mPopList.Remove(win);
			hideWin(win);
		}
	}

	public void CloseAllPopUpWin()
	{
		foreach (GWindow win in mPopList.ToArray()) {
			ClosePopUpWinByName(win.winName);
		}
	}

	/// <summary>
	/// Shows a tip on the tip layer; a new tip replaces the one shown.
	/// </summary>
	public void ShowTips(string winName, object data)
	{
		CloseTips();
		mTip = Common.res.AddChildLocal(mTipLayer, winName).GetComponent<GWindow>();
		mTip.winName = winName;
		showWin(mTip, data);
	}

	public void CloseTips()
	{
		if (mTip != null) {
			hideWin(mTip);
			Destroy(mTip.gameObject);
			mTip = null;
		}
	}

	/// <summary>
	/// The wait overlay while a request is out (GameManager shows it on game_server_send).
	/// </summary>
	public void ShowNetWorkModal()
	{
		GWindow modal = getWin(NET_MODAL_WIN, mTipLayer);
		if (modal.isHidden) {
			showWin(modal, null);
		}
	}

	public void HideNetWorkModal()
	{
		GWindow modal = cachedWin(NET_MODAL_WIN);
		if (modal != null && !modal.isHidden) {
			hideWin(modal);
		}
	}

	GWindow cachedWin(string winName)
	{
		GWindow win;
		mWinDic.TryGetValue(winName, out win);
		return win;
	}

	GWindow getWin(string winName, GameObject layer)
	{
		GWindow win = cachedWin(winName);
		if (win == null) {
			win = Common.res.AddChildLocal(layer, winName).GetComponent<GWindow>();
			win.winName = winName;
			mWinDic[winName] = win;
		}
		return win;
	}

	void showWin(GWindow win, object data)
	{
		win.gameObject.SetActive(true);
		win.isHidden = false;
		INoticeResponder responder = responderOf(win);
		if (responder != null) {
			Common.facade.RegisterResponder(responder);
		}
		win.OnShow(data);
	}

	void hideWin(GWindow win)
	{
		win.OnHide();
		INoticeResponder responder = responderOf(win);
		if (responder != null) {
			Common.facade.RemoveResponder(responder);
		}
		win.isHidden = true;
		win.gameObject.SetActive(false);
	}

	// These sub-windows register themselves in OnShow.
	static INoticeResponder responderOf(GWindow win)
	{
		if (win is AchievementUIWinMediator || win is ZhxxUIWinMediator || win is GameRecordUIWinMediator
			|| win is PhotoAlbumUIWinMediator || win is RankRoleInfoPop) {
			return null;
		}
		return win as INoticeResponder;
	}
}
