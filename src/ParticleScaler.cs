using UnityEngine;

/// <summary>
/// Scales the particle effects under this object by particleScale. updatescale applies it at once;
/// otherwise a changed value is applied on the next frame.
/// </summary>
public class ParticleScaler : MonoBehaviour
{
	public float particleScale = 1f;

	private float appliedScale = 1f;

	void Update()
	{
		if (appliedScale != particleScale)
		{
			updatescale();
		}
	}

	public void updatescale()
	{
		appliedScale = particleScale;
		transform.localScale = new Vector3(particleScale, particleScale, particleScale);
	}
}
