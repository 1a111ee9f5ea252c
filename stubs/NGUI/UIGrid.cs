// Stands in for NGUI's UIGrid and UITable: Reposition lays the active children out in cells, row by row.
using UnityEngine;

public class UIGrid : MonoBehaviour
{
	public float cellWidth = 100f;
	public float cellHeight = 100f;
	// Cells a row; 0 keeps every child in one column.
	public int maxPerLine;
	public bool repositionNow;
	public bool needPlayAnim;
	public int playAnimNum;

	public void Reposition()
	{
		int i = 0;
		foreach (Transform child in transform)
		{
			if (!child.gameObject.activeSelf) continue;
			int col = maxPerLine > 0 ? i % maxPerLine : 0;
			int row = maxPerLine > 0 ? i / maxPerLine : i;
			child.localPosition = new Vector3(col * cellWidth, -row * cellHeight, child.localPosition.z);
			i++;
		}
	}

	void Update()
	{
		if (repositionNow)
		{
			repositionNow = false;
			Reposition();
		}
	}
}

public class UITable : UIGrid { }
