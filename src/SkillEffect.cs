using UnityEngine;

/// <summary>
/// Draws the effect's renderers in renderQueue, so the effect shows above the UI around it.
/// </summary>
public class SkillEffect : MonoBehaviour
{
	public int renderQueue = 3000;

	void Start()
	{
		Renderer[] list = GetComponentsInChildren<Renderer>(true);
		for (int i = 0; i < list.Length; i++)
		{
			list[i].material.renderQueue = renderQueue;
		}
	}
}
