/*
 * Provides stateless static helpers that work only on their arguments. They destroy children,
 * shift UIPanel, UIWidget and BoxCollider depths, map quality to colour tags, and handle bit
 * fields and a byte hash. They also format times, counts and weights, set up particle effects,
 * build Spine skeleton assets, and copy text on Android.
 */
using System;
using System.Text;
using UnityEngine;

public class MyTools
{
	public delegate void CallBack();

	/// <summary>
	/// Destroy is deferred to the end of the frame, so detaching each child first is what lowers
	/// childCount. Without that, child 0 would stay in place and the loop would never end.
	/// </summary>
	public static void DestroyChildren(GameObject go)
	{
		while (go.transform.childCount > 0)
		{
			Transform child = go.transform.GetChild(0);
			child.parent = null;
			UnityEngine.Object.Destroy(child.gameObject);
		}
	}

	public static void DestroyChildren(Transform tran)
	{
		MyTools.DestroyChildren(tran.gameObject);
	}

	/// <summary>
	/// Detaching first makes the parent stop counting the object at once, which ClearGrid and
	/// ClearTable depend on.
	/// </summary>
	public static void Destroy(GameObject go)
	{
		if (go == null)
		{
			return;
		}
		go.transform.parent = null;
		UnityEngine.Object.Destroy(go);
	}

	/// <summary>
	/// Quality 1 to 6 each has its own tag, and any other value, 0 included, gives white.
	/// </summary>
	public static string GetColorbyQuality(int _quality)
	{
		switch (_quality)
		{
		case 1:
			return "[CECECE]";
		case 2:
			return "[329A37]";
		case 3:
			return "[45B6F1]";
		case 4:
			return "[D642C3]";
		case 5:
			return "[CDB43E]";
		case 6:
			return "[FF2424]";
		default:
			return "[FFFFFF]";
		}
	}

	public static int BitFieldSet(int target, int idx)
	{
		// For example, target 4 with idx 0 gives 5. C# uses only the low 5 bits of the shift
		// count, so idx 32 acts like 0.
		return target | 1 << idx;
	}

	public static int BitFieldValue(int target, int idx)
	{
		// Returns 0 or 1: target 5 with idx 2 gives 1.
		return target >> idx & 1;
	}

	/// <summary>
	/// Shift-and-xor hash: bytes {1, 2} give 1, then (1 &lt;&lt; 7) ^ 2 = 130. Early bytes are
	/// shifted out as the uint wraps, and an empty array gives 0.
	/// </summary>
	public static uint BPHash(byte[] bp)
	{
		uint hash = 0u;
		for (int i = 0; i < bp.Length; i++)
		{
			hash = (hash << 7 ^ bp[i]);
		}
		return hash;
	}

	public static int GMT()
	{
		// Seconds from 1970-01-01 08:00 local time to local now, truncated to int. This equals
		// Unix time only when the local offset is +8 hours.
		return (int)(DateTime.Now - DateTime.Parse("1970-1-1 8:00:00")).TotalSeconds;
	}

	public static int CalculateNextUIPanelDepth(GameObject go)
	{
		UIPanel[] panels = go.GetComponentsInChildren<UIPanel>();
		int maxDepth = 0;
		for (int i = 0; i < panels.Length; i++)
		{
			if (maxDepth <= panels[i].depth)
			{
				maxDepth = panels[i].depth;
			}
		}
		// Panel depths 2 and 7 give 12, and no panels give 5.
		return maxDepth + 5;
	}

	public static int AdjustPanelsDepth(GameObject go, int adjustment)
	{
		UIPanel[] panels = go.GetComponentsInChildren<UIPanel>();
		int depth;
		int minDepth = int.MaxValue;
		// The loop starts at index 1, so the first panel found, which is go's own if it has one,
		// keeps its depth. The result is the lowest new depth, or int.MaxValue when fewer than two
		// panels exist.
		for (int i = 1; i < panels.Length; i++)
		{
			depth = panels[i].depth + adjustment;
			panels[i].depth = panels[i].depth + adjustment;
			panels[i].sortingOrder = panels[i].depth;
			if (minDepth >= panels[i].depth)
			{
				minDepth = depth;
			}
		}
		return minDepth;
	}

	public static float CalculateNextColliderDepth(GameObject go)
	{
		BoxCollider[] colliders = go.GetComponentsInChildren<BoxCollider>();
		// Starting at 1000 caps the result: centers at z 0 and -3 give -4, and no colliders give
		// 999.
		float minZ = 1000f;
		for (int i = 0; i < colliders.Length; i++)
		{
			if (minZ >= colliders[i].center.z)
			{
				minZ = colliders[i].center.z;
			}
		}
		return minZ - 1f;
	}

	public static float AdjustColliderDepth(GameObject go, float adjustment)
	{
		BoxCollider[] colliders = go.GetComponentsInChildren<BoxCollider>();
		float z;
		// Returns the lowest shifted z, or float.MaxValue when go has no BoxCollider.
		float minZ = float.MaxValue;
		for (int i = 0; i < colliders.Length; i++)
		{
			Vector3 center = colliders[i].center;
			z = center.z + adjustment;
			colliders[i].center = new Vector3(center.x, center.y, z);
			if (minZ >= z)
			{
				minZ = z;
			}
		}
		return minZ;
	}

	/// <summary>
	/// Zero-pads to nStrLength: 7 becomes "0007", while 12345 stays "12345".
	/// </summary>
	public static string FormatGridIndex(uint nIndex, int nStrLength = 4)
	{
		string text = nIndex.ToString();
		if (text.Length < nStrLength)
		{
			text = text.PadLeft(nStrLength, '0');
		}
		return text;
	}

	public static string FormatGridIndex(string strSourceIndex, int nStrLength = 4)
	{
		string text = strSourceIndex;
		if (strSourceIndex.Length < nStrLength)
		{
			text = strSourceIndex.PadLeft(nStrLength, '0');
		}
		return text;
	}

	/// <summary>
	/// Adds the offset to every descendant widget, recursing through each level, but not to go
	/// itself.
	/// </summary>
	public static void SetDepth(GameObject go, int depth)
	{
		for (int i = 0; i < go.transform.childCount; i++)
		{
			GameObject child = go.transform.GetChild(i).gameObject;
			UIWidget widget = child.GetComponent<UIWidget>();
			if (widget != null)
			{
				widget.depth += depth;
			}
			if (child.transform.childCount > 0)
			{
				MyTools.SetDepth(child, depth);
			}
		}
	}

	public static void ClearGrid(UIGrid GridObj)
	{
		int childCount = GridObj.transform.childCount;
		// The count is taken first, and MyTools.Destroy detaches each child, so index 0 is a new
		// child on every pass.
		for (int i = 0; i < childCount; i++)
		{
			Transform child = GridObj.transform.GetChild(0);
			if (child)
			{
				MyTools.Destroy(child.gameObject);
			}
		}
		GridObj.Reposition();
		GridObj.repositionNow = true;
	}

	public static void ClearTable(UITable TableObj)
	{
		int childCount = TableObj.transform.childCount;
		for (int i = 0; i < childCount; i++)
		{
			Transform child = TableObj.transform.GetChild(0);
			if (child)
			{
				MyTools.Destroy(child.gameObject);
			}
		}
		TableObj.Reposition();
		TableObj.repositionNow = true;
	}

	public static int getStringLength(string str)
	{
		// Encoding.Unicode is little-endian UTF-16, so each odd byte is a high byte. A character
		// counts 1, plus 1 when its high byte is non-zero: "a" gives 1, and a CJK character gives
		// 2.
		byte[] bytes = Encoding.Unicode.GetBytes(str);
		int length = 0;
		for (int i = 0; i < bytes.GetLength(0); i++)
		{
			if (i % 2 == 0)
			{
				length++;
			}
			else if (bytes[i] > 0)
			{
				length++;
			}
		}
		return length;
	}

	public static DateTime ConvertIntToDatetime(long time)
	{
		// The parsed date has Unspecified kind, and ToLocalTime treats that as UTC, so time is
		// read as UTC seconds since 1970.
		return DateTime.Parse("1970-1-1").AddSeconds(time).ToLocalTime();
	}

	public static string TimeFormat(int time)
	{
		string text = string.Empty;
		TimeSpan timeSpan = new TimeSpan(0, 0, time);
		// TotalHours lets hours pass 24: 90000 seconds gives "25:00:00", while 75 seconds gives
		// "01:15" with no hours part.
		int hours = (int)timeSpan.TotalHours;
		int minutes = timeSpan.Minutes;
		int seconds = timeSpan.Seconds;
		if (hours > 0)
		{
			text = text + ((hours >= 10) ? hours.ToString() : ("0" + hours)) + ":";
		}
		text = text + ((minutes >= 10) ? minutes.ToString() : ("0" + minutes)) + ":";
		text += ((seconds >= 10) ? seconds.ToString() : ("0" + seconds));
		return text;
	}

	public static string NumFormat(float num)
	{
		string text = num.ToString();
		// The two ranges cannot overlap. 1234567 gives "123万", and 999999 or less prints as is.
		if (num > 999999f && num <= 1E+08f)
		{
			text = (num / 10000f).ToString("F0") + "万";
		}
		if (num > 1E+08f)
		{
			text = (num / 1E+08f).ToString("F0") + "亿";
		}
		return text;
	}

	public static string WeightFormat(int weight)
	{
		string text = weight.ToString() + "克";
		// 9999 gives "9999克", 25000 gives "25千克", and 9999999 or more is shown in 吨, rounded to
		// whole units.
		if (weight > 9999 && weight < 9999999)
		{
			text = (weight / 1000f).ToString("F0") + "千克";
		}
		if (weight >= 9999999)
		{
			text = (weight / 1000000f).ToString("F0") + "吨";
		}
		return text;
	}

	public static void InitEffect(GameObject go_head, int renderqueue = 3001, int scale = 3)
	{
		// go_head must have an "effect_layer" child, or .gameObject throws NullReferenceException.
		GameObject effectLayer = go_head.transform.FindChild("effect_layer").gameObject;
		Transform effectScaler = effectLayer.transform.FindChild("EffectScaler");
		if (effectScaler != null)
		{
			ParticleScaler scaler = effectScaler.GetComponent<ParticleScaler>();
			// The components are added only when ParticleScaler is missing, so repeat calls add no
			// duplicates, renderQueue is set only on the first call, and scale is applied on every
			// call.
			if (scaler == null)
			{
				scaler = effectScaler.gameObject.AddComponent<ParticleScaler>();
				effectScaler.gameObject.AddComponent<SkillEffect>().renderQueue = renderqueue;
			}
			scaler.particleScale = scale;
		}
		effectLayer.SetActive(true);
	}

	public static SkeletonDataAsset initSkeletonDataAsset(Material _ml, TextAsset _aa, TextAsset _tt)
	{
		SkeletonDataAsset skeletonDataAsset = ScriptableObject.CreateInstance<SkeletonDataAsset>();
		AtlasAsset atlasAsset = ScriptableObject.CreateInstance<AtlasAsset>();
		atlasAsset.atlasFile = _aa;
		atlasAsset.materials = new Material[1];
		// The caller's material has its shader replaced, not a copy.
		_ml.shader = Shader.Find("Spine/Skeleton");
		atlasAsset.materials[0] = _ml;
		skeletonDataAsset.skeletonJSON = _tt;
		skeletonDataAsset.atlasAssets = new AtlasAsset[1];
		skeletonDataAsset.fromAnimation = new string[0];
		skeletonDataAsset.toAnimation = new string[0];
		skeletonDataAsset.duration = new float[0];
		skeletonDataAsset.atlasAssets[0] = atlasAsset;
		skeletonDataAsset.scale = 0.01f;
		return skeletonDataAsset;
	}

	public static void copyTextTo(string copytext)
	{
		// This works only where AndroidJavaObject can reach a Java runtime. The using block
		// releases the Java reference.
		using (AndroidJavaObject androidJavaObject = new AndroidJavaObject("com.briraria.briraria.AndroidTools"))
		{
			androidJavaObject.Call("copyTextToClipboard", new object[]
			{
				copytext
			});
		}
	}
}
