using System.Collections.Generic;

/// <summary>
/// Static row of an item, from Csv/item.
/// </summary>
public class ItemStaticVO
{
	public string name = string.Empty;
	public int icon;
	public int quality;
	public Dictionary<int, int> heChengDic = new Dictionary<int, int>();	// item id -> count to craft it
}
