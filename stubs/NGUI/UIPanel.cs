// Stands in for NGUI's UIPanel, UIScrollView and SpringPanel: depths, clipping numbers and scroll positions, nothing drawn.
using UnityEngine;

public class UIPanel : MonoBehaviour
{
	public int depth;
	public int sortingOrder;
	public Vector4 finalClipRegion;
}

public class UIScrollView : MonoBehaviour
{
	Vector3 home;

	void Awake() { home = transform.localPosition; }

	// Back to the start of the list.
	public void ResetPos() { transform.localPosition = home; }
}

public static class SpringPanel
{
	// Springs the panel to the position at once.
	public static void Begin(GameObject go, Vector3 pos, float strength) { go.transform.localPosition = pos; }
}
