using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// List view fed with data objects: StartLoop builds one elementPrefabName row per object under
/// m_element_grid and gives it the object as vo. Clear drops the data and the rows.
/// </summary>
public class UIScrollViewLooper : MonoBehaviour
{
	public UIGrid m_element_grid;
	public string elementPrefabName = string.Empty;
	public List<GameObject> elementsList = new List<GameObject>();

	private List<object> voList = new List<object>();

	public void AddElementVO(object vo)
	{
		voList.Add(vo);
	}

	public void Clear()
	{
		voList.Clear();
		elementsList.Clear();
		MyTools.DestroyChildren(m_element_grid.gameObject);
	}

	public void StartLoop()
	{
		for (int i = 0; i < voList.Count; i++)
		{
			GameObject go = Common.res.AddChildLocal(m_element_grid.gameObject, elementPrefabName);
			go.GetComponent<UIScrollViewLooperElement>().vo = voList[i];
			elementsList.Add(go);
		}
		m_element_grid.repositionNow = true;
	}
}
