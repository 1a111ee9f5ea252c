/*
 * Modal overlay shown while waiting on the network. On show it hides the spinner and reveals it
 * after 0.5 seconds. After 20 seconds it sends game_server_timeout through the facade, unless
 * OnHide stops that timer first.
 */
using UnityEngine;
using System.Collections;

using System.Collections.Generic;


public class NetModalWin : GWindow
{
	public GameObject circleAnim;
	
	// Use this for initialization
	void Start ()
	{	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	
	IEnumerator showAnim()
	{
		yield return new WaitForSeconds(0.5f);	// 0.5秒后显示
		circleAnim.SetActive(true);
	}
	
	public override void OnShow(object data)
    {
		circleAnim.SetActive(false);
		// 开启菊花转圈
		this.StartCoroutine(showAnim());
		// This coroutine is started by name so that OnHide can cancel it with StopCoroutine by the
		// same name.
		this.StartCoroutine("hideNetModel");
	}
	
	public override void OnHide()
    {
		circleAnim.SetActive(false);
		this.StopCoroutine("hideNetModel");
    }
	
	IEnumerator hideNetModel()
	{
		yield return new WaitForSeconds(20);
		Common.facade.SendNotification("game_server_timeout");
	}
}
