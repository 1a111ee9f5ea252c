using UnityEngine;

/// <summary>
/// A trap on the stage, sized from its radius and eased toward the latest server position.
/// </summary>
public class ThornItem : MonoBehaviour
{
	public GameObject m_scale_layer;

	private ThornVO mvo;
	private Vector3 nextVector = Vector3.zero;

	public ThornVO vo
	{
		get { return mvo; }
		set
		{
			mvo = value;
			float d = mvo.r * 2f;
			m_scale_layer.transform.localScale = new Vector3(d, d, d);
		}
	}

	public void setNextVector(Vector3 mNextVector)
	{
		nextVector = mNextVector;
	}

	void Update()
	{
		if (mvo != null) {
			transform.localPosition = Vector3.Lerp(transform.localPosition, nextVector, Time.deltaTime * 7f);
		}
	}

	public void disposeItem()
	{
		mvo = null;
	}
}
