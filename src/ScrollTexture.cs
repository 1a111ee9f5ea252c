using UnityEngine;

/// <summary>
/// Moves the main texture of this object's renderer by scrollSpeed each frame.
/// </summary>
[RequireComponent(typeof(MeshRenderer))]
public class ScrollTexture : MonoBehaviour
{
	public Vector2 scrollSpeed;

	private Vector2 offset;

	void Update()
	{
		offset += scrollSpeed;
		GetComponent<Renderer>().material.SetTextureOffset("_MainTex", offset);
	}
}
