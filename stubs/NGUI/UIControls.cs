// Stands in for NGUI's input controls (UIEventListener, UIButton, UIInput, UISlider, UICamera, UIDragScrollView); the Player fires the clicks.
using UnityEngine;

public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);

	public VoidDelegate onClick;

	public static UIEventListener Get(GameObject go)
	{
		UIEventListener listener = go.GetComponent<UIEventListener>();
		return listener != null ? listener : go.AddComponent<UIEventListener>();
	}
}

public class UIButton : MonoBehaviour
{
	// A disabled button takes no clicks.
	public bool isEnabled = true;
}

public class UIInput : MonoBehaviour
{
	string mValue = "";
	public string value { get { return mValue; } set { mValue = value ?? ""; } }
}

public class UISlider : MonoBehaviour
{
	public float value;
}

public static class UICamera
{
	// Widgets have no screen rectangles here, so no touch lands on one.
	public static bool Raycast(Vector3 inPos) { return false; }
}

public class UIDragScrollView : MonoBehaviour { }
