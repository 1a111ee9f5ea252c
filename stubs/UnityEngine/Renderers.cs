// Stands in for Unity's built-in components the code touches (renderers, colliders, animation, particles, camera): state only, no drawing.
namespace UnityEngine
{
	public class Renderer : Component
	{
		public int sortingOrder;
		Material own;
		public Material material { get { return own ?? (own = new Material { name = name }); } }
	}
	public class MeshRenderer : Renderer { }
	public class SpriteRenderer : Renderer { public Sprite sprite; }

	public class BoxCollider : Component { public Vector3 center; }

	public class Animation : Behaviour { public bool Play() { return true; } }

	public class ParticleSystem : Component { public void Play() { } }

	public class Camera : Behaviour
	{
		// One world unit per screen pixel, centred on the camera: the UI root keeps scale 1, so UI local units are pixels as in NGUI.
		public Vector3 ScreenToWorldPoint(Vector3 p) { return transform.position + new Vector3(p.x - Screen.width / 2f, p.y - Screen.height / 2f, p.z); }
	}
}
