using UnityEngine;

/// <summary>
/// Arrow at the screen edge pointing toward a teammate, from the angle in degrees the server sends.
/// </summary>
public class TeamDireItem : MonoBehaviour
{
	/// <summary>
	/// Distance of the arrow from the screen centre.
	/// </summary>
	private const float edge = 280f;

	private TeamDireVO mvo;

	public TeamDireVO vo
	{
		get { return mvo; }
		set
		{
			mvo = value;
			double a = mvo.angle * System.Math.PI / 180;
			transform.localPosition = new Vector3((float)System.Math.Cos(a) * edge, (float)System.Math.Sin(a) * edge, 0);
		}
	}

	public void disposeItem()
	{
		mvo = null;
	}
}
