// Stands in for NGUI's tweens: each jumps to its end value on its next frame, then calls callWhenFinished on eventReceiver.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public float duration;
	public GameObject eventReceiver;
	public string callWhenFinished;

	protected static T Begin<T>(GameObject go, float duration) where T : UITweener
	{
		T tw = go.GetComponent<T>();
		if (tw == null) tw = go.AddComponent<T>();
		tw.duration = duration;
		tw.eventReceiver = null;
		tw.callWhenFinished = null;
		tw.enabled = true;
		return tw;
	}

	protected abstract void SetToEnd();

	void Update()
	{
		GameObject receiver = eventReceiver;
		string method = callWhenFinished;
		enabled = false;
		SetToEnd();
		// The message is sent without an argument, unlike NGUI, which passes the finished tweener
		// and does not require a receiver.
		if (receiver != null && !string.IsNullOrEmpty(method)) receiver.SendMessage(method);
	}
}

public class TweenPosition : UITweener
{
	public Vector3 from, to;

	public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
	{
		TweenPosition tw = Begin<TweenPosition>(go, duration);
		tw.from = go.transform.localPosition;
		tw.to = pos;
		return tw;
	}

	protected override void SetToEnd() { transform.localPosition = to; }
}

public class TweenScale : UITweener
{
	public Vector3 from, to;

	public static TweenScale Begin(GameObject go, float duration, Vector3 scale)
	{
		TweenScale tw = Begin<TweenScale>(go, duration);
		tw.from = go.transform.localScale;
		tw.to = scale;
		return tw;
	}

	protected override void SetToEnd() { transform.localScale = to; }
}

public class TweenAlpha : UITweener
{
	public float from, to;

	public static TweenAlpha Begin(GameObject go, float duration, float alpha)
	{
		TweenAlpha tw = Begin<TweenAlpha>(go, duration);
		UIWidget w = go.GetComponent<UIWidget>();
		tw.from = w != null ? w.alpha : 1f;
		tw.to = alpha;
		return tw;
	}

	protected override void SetToEnd()
	{
		UIWidget w = GetComponent<UIWidget>();
		if (w != null) w.alpha = to;
	}
}
