// Stands in for the WebViewObject plug-in: records the URL it is given, shows nothing and never reports a payment.
using System;
using UnityEngine;

public class WebViewObject : MonoBehaviour
{
	public string url { get; private set; }
	public bool visible { get; private set; }

	public void Init(Action<string> callback = null) { }
	public void SetMargins(int left, int top, int right, int bottom) { }
	public void LoadURL(string url) { this.url = url; }
	public void SetVisibility(bool v) { visible = v; }
	public void DestroyWeb() { visible = false; }
}
