/*
 * Opens an OK/Cancel popup through ShowAlert, which packs the callback and the text into a
 * Hashtable that OnShow unpacks. A button click hands 1 or 0 to the callback and then closes the
 * window. OnHide clears both the callback and the text, so a reused window keeps no old handler.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// OK/Cancel popup; the callback gets 1 for OK and 0 for Cancel, and the window closes right after.
/// </summary>
public class Alert : GWindow {
	public UILabel m_txt_content;
	public GameObject m_btn_ok;
	public GameObject m_btn_cancel;
	private AlertResultHandler callBack;

	void Awake () {
		UIEventListener.Get(m_btn_ok).onClick 		= onOkClick;
		UIEventListener.Get(m_btn_cancel).onClick 	= onCancelClick;
	}

	public override void OnShow (object data) {
		Hashtable ht = data as Hashtable;
		// A missing or wrongly typed "callBack" entry leaves callBack null, and onResult then only
		// closes the window.
		callBack = ht["callBack"] as AlertResultHandler;
		m_txt_content.text = ht["txt_content"] as string;
	}

	void onOkClick (GameObject go) {
		onResult(1);
	}

	void onCancelClick (GameObject go) {
		onResult(0);
	}

	void onResult (int isOk) {
		if(callBack != null) callBack(isOk);
		Common.ui.ClosePopUpWinByName(this.winName);
	}

	public override void OnHide () {
		callBack = null;
		m_txt_content.text = string.Empty;
	}

	public static void ShowAlert (AlertResultHandler callBack, string txt_content, bool isModal = true) {
		Hashtable ht = new Hashtable();
		ht.Add("callBack", callBack);
		ht.Add("txt_content", txt_content);
		Common.ui.OpenPopUpWindow(UIWinName.ALERT, ht, isModal);
	}

	public delegate void AlertResultHandler (int isOk);
}
