/*
 * Shows a one-button confirmation popup. ShowConfirm packs the callback, the message and the
 * button text into a Hashtable and opens the popup through Common.ui, and OnShow unpacks that
 * table into the labels. Pressing OK runs the callback and then closes the popup, and OnHide
 * clears the stored state so a reused window starts empty.
 */
using System.Collections;
using UnityEngine;

public class Confirm : GWindow {
	public UILabel m_txt_content;
	public GameObject m_btn_ok;
	// 确定按钮回调
	private AlertResultHandler callBack;
	
	string txt_content = string.Empty;
	string txt_btn_ok = string.Empty;

	// Use this for initialization
	void Awake () {
		
		UIEventListener.Get(m_btn_ok).onClick 	= onOkClick;
	}
	public override void OnShow (object data) {
		Hashtable ht = data as Hashtable;
		// The values are read with as-casts, so a missing key yields null instead of throwing;
		// onOkClick skips a null callback.
		callBack = ht["callBack"] as AlertResultHandler;
		txt_content = ht["txt_content"] as string;
		txt_btn_ok = ht["btn_ok"] as string;
		
		m_txt_content.text 		= txt_content;
		m_btn_ok.GetComponentInChildren<UILabel>().text = txt_btn_ok;
		
	}
	
	void  onOkClick (GameObject go) {
		// The callback runs before the popup is closed.
		if(callBack != null) callBack();
		Common.ui.ClosePopUpWinByName(this.winName);
	}
	
	public override void OnHide () {
		callBack = null;
		txt_content = string.Empty;
		m_txt_content.text = string.Empty;
		txt_btn_ok = string.Empty;
	}
	/// <summary>
	/// Shows the confirm.
	/// </summary>
	/// <param name='callBack'>
	/// Call back.
	/// </param>
	/// <param name='txt_content'>
	/// Txt_content.
	/// </param>
	public static void ShowConfirm (AlertResultHandler callBack, string txt_content) {
		// When no button text is given, the text comes from the txt_btn_ok language key.
		ShowConfirm(callBack, txt_content, Lang.Get("txt_btn_ok"));
	}
	
	public static void ShowConfirm (AlertResultHandler callBack, string txt_content, string btn_ok_txt) {
		Hashtable ht = new Hashtable();	
		ht.Add("callBack", callBack);
		ht.Add("txt_content", txt_content);
		ht.Add("btn_ok", btn_ok_txt);
		Common.ui.OpenPopUpWindow("UI/Common/Confirm", ht, true);
	}
	
	/// <summary>
	/// Alerts the result handler.
	/// </summary>
	public delegate void AlertResultHandler ();
}
