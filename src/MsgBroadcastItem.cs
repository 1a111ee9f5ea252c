/*
 * Shows one broadcast message, fading its alpha from 1 to 0 over two seconds. After two seconds it
 * passes its GameObject to the callback given in setItem.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MsgBroadcastItem : MonoBehaviour
{
	public UILabel m_txt_msg;
	private GameViewWinMediator.onHideMsgItemCallBack callBack;
	public void disposeItem()
	{
		m_txt_msg.text = string.Empty;
	}

	public void setItem(string txtInfo,GameViewWinMediator.onHideMsgItemCallBack call)
	{
		m_txt_msg.text = txtInfo;
		TweenAlpha ta = TweenAlpha.Begin(gameObject,2f,0);
		ta.from = 1;
		callBack = call;
		StartCoroutine(timeOutHide());
	}

	private IEnumerator timeOutHide()
	{
		yield return new WaitForSeconds(2f);
		// A null callback leaves the faded item in place.
		if (callBack != null)
		{
			callBack(gameObject);
		}
	}

}
