/*
 * Loads prefabs, textures, Spine text assets and materials synchronously from Resources and hands
 * each result to an OnResLoaded callback before the method returns. The preLoad coroutine fills
 * the static tables through StaticDataModel.LoadAll, with a frame yield before and after so the
 * percentage label can redraw, then sends the two load-done notices. AddChildLocal and
 * popWinAddChildLocal place an instantiated prefab under a parent at zero local position and unit
 * scale.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// Loads the prefabs and art from Resources, and preloads the static tables at startup.
/// </summary>
public class AssetsManager : MonoBehaviour
{
	public delegate void OnResLoaded(Object asset);

	/* 战斗测试：每次启动换一个设备id，直接进战斗*/
	public bool isBattleTest = false;

	public void StartPreLoad()
	{
		StartCoroutine(preLoad());
	}

	IEnumerator preLoad()
	{
		// Needs a PreLoadWin in the scene: FindObjectOfType returns null when there is none, and
		// reading m_txt_info then throws.
		UILabel info = FindObjectOfType<PreLoadWin>().m_txt_info;
		info.text = "0%";
		yield return null;
		StaticDataModel.LoadAll();
		info.text = "100%";
		yield return null;
		Common.facade.SendNotification(GameNote.PRE_LOAD_SUCC);
		Common.facade.SendNotification(GameNote.CSVS_LOAD_SUCC);
	}

	/// <summary>
	/// Instantiates the prefab at path under parent, named after the last part of the path.
	/// </summary>
	public GameObject AddChildLocal(GameObject parent, string path)
	{
		GameObject go = Instantiate(Resources.Load(path)) as GameObject;
		// Example: path "UI/Pop/Alert" gives the name "Alert"; a path without '/' keeps its whole
		// text, because LastIndexOf returns -1 and Substring starts at 0.
		go.name = path.Substring(path.LastIndexOf('/') + 1);
		AddChildNotWindows(parent, go);
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale = Vector3.one;
		return go;
	}

	/// <summary>
	/// The content of a popup: its panels are drawn above those already under parent.
	/// </summary>
	public GameObject popWinAddChildLocal(GameObject parent, string path)
	{
		// The depth is taken before the child is added, so it counts only the panels already under
		// parent.
		int depth = MyTools.CalculateNextUIPanelDepth(parent);
		GameObject go = AddChildLocal(parent, path);
		MyTools.AdjustPanelsDepth(go, depth);
		return go;
	}

	public void AddChildNotWindows(GameObject parent, GameObject child)
	{
		// Passing false for worldPositionStays keeps the child's local transform values instead of
		// its world position.
		child.transform.SetParent(parent.transform, false);
	}

	void loadTexture(string path, OnResLoaded cb)
	{
		cb(Resources.Load<Texture2D>(path));
	}

	void loadPrefab(string path, OnResLoaded cb)
	{
		// Unlike loadTexture, the callback gets a new instance placed in the scene, not the loaded
		// asset itself.
		cb(Instantiate(Resources.Load(path)));
	}

	public void GetHeadIconPicId(int picId, OnResLoaded cb)
	{
		loadTexture("Icon/head_icon_" + picId, cb);
	}

	public void GetHeadPicId(int picId, OnResLoaded cb)
	{
		loadTexture("Icon/head_" + picId, cb);
	}

	public void GetHeadUIId(int picId, OnResLoaded cb)
	{
		loadPrefab("Head/head_ui_" + picId, cb);
	}

	public void GetSpineAtals(int picId, OnResLoaded cb)
	{
		cb(Resources.Load<TextAsset>("Spine/" + picId + "_atlas"));
	}

	public void GetSpineJson(int picId, OnResLoaded cb)
	{
		cb(Resources.Load<TextAsset>("Spine/" + picId + "_json"));
	}

	public void GetSpineMaterial(int picId, OnResLoaded cb)
	{
		cb(Resources.Load<Material>("Spine/" + picId + "_material"));
	}

	public void GetEquipPicId(int skillId, OnResLoaded cb)
	{
		loadTexture("Icon/equip_" + skillId, cb);
	}

	public void GetEquipPicUIId(int picId, OnResLoaded cb)
	{
		loadTexture("Icon/equip_ui_" + picId, cb);
	}

	public void GetFoodPicId(int index, OnResLoaded cb)
	{
		loadTexture("Icon/food_" + index, cb);
	}

	public void GetItemId(int icon, OnResLoaded cb)
	{
		loadTexture("Icon/item_" + icon, cb);
	}

	public void GetCountry(string countryId, OnResLoaded cb)
	{
		loadTexture("Icon/country_" + countryId, cb);
	}

	public void GetSeasonId(int icon, OnResLoaded cb)
	{
		loadPrefab("Season/season_" + icon, cb);
	}

	public void GetSeasonInfo(OnResLoaded cb)
	{
		loadPrefab("Season/season_info", cb);
	}
}
