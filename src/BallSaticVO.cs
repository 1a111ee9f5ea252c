using System.Collections.Generic;

/// <summary>
/// Static row of a ball (character form), from Csv/ball.
/// </summary>
public class BallSaticVO
{
	public int id;
	public int picId;			// head icon id
	public string name = string.Empty;
	public int baseId;			// first form of the character
	public int baseIdMinId;		// form whose price and evolve needs count for the character
	public int nextId;			// next form, 0 for the last
	public int star;
	public int maxStar;
	public int sortId;
	public int cost;
	public int costType;		// 1 coin, 0 rmb, -1 not sold
	public List<int> drop = new List<int>();	// -1 none, 0 store, other: get-way type
	public Dictionary<int, int> requireDic = new Dictionary<int, int>();	// item id -> count to get it
}
