using UnityEngine;

/// <summary>
/// Row of a UIScrollViewLooper; the looper hands each row its data through vo.
/// </summary>
public class UIScrollViewLooperElement : MonoBehaviour
{
	public virtual object vo { get; set; }
}
