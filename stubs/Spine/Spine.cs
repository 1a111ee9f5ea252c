// Stands in for spine-unity's components and assets: they keep what the game sets and animate nothing.
using UnityEngine;

public class SkeletonRenderer : MonoBehaviour
{
	public SkeletonDataAsset skeletonDataAsset;
}

public class SkeletonAnimation : SkeletonRenderer
{
	public bool loop;
	public string AnimationName;

	// Rebuilds the skeleton from skeletonDataAsset; with nothing drawn there is nothing to rebuild.
	public void Reset() { }
}

public class SkeletonDataAsset : ScriptableObject
{
	public AtlasAsset[] atlasAssets;
	public TextAsset skeletonJSON;
	public float scale = 1f;
	public string[] fromAnimation;
	public string[] toAnimation;
	public float[] duration;
}

public class AtlasAsset : ScriptableObject
{
	public TextAsset atlasFile;
	public Material[] materials;
}

public class BoneFollower : MonoBehaviour
{
	public string boneName;
	public bool followZPosition;
	public bool followBoneRotation;
	// No skeleton is posed, so the followed bone keeps scale 1.
	public float boneScale = 1f;
	public SkeletonRenderer SkeletonRenderer { get; set; }
}
