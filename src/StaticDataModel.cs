/*
 * Fills static lookup tables from CSV text assets. LoadAll calls Load once per table with a lambda
 * that turns one row into a value and stores it under that row's key column, and Load walks rows 1
 * through GetNum of a CSVReader. Small helpers parse cell text into ints, lists, id:num pairs and
 * reward entries. A malformed number throws from int.Parse and stops LoadAll part way, leaving
 * only the tables filled so far.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The static tables, read by LoadAll from the CSV files in Resources/Csv (first row: column names).
/// Lists in a cell: "a|b"; pairs "id:num|id:num"; rewards "type:id:num|...".
/// </summary>
public class StaticDataModel
{
	/// <summary>
	/// These dictionaries are never cleared here. A second LoadAll overwrites matching keys and
	/// keeps rows that have left the CSV, and a repeated key within one file keeps its last row.
	/// </summary>
	public static Dictionary<int, BallSaticVO> mStaticBallDic = new Dictionary<int, BallSaticVO>();
	public static Dictionary<int, ItemStaticVO> mStaticItemDic = new Dictionary<int, ItemStaticVO>();
	public static Dictionary<int, EquipStaticVO> mStaticEquipDic = new Dictionary<int, EquipStaticVO>();
	public static Dictionary<int, EquipStoreStaticVO> mStaticEStoreDic = new Dictionary<int, EquipStoreStaticVO>();
	public static Dictionary<int, AchievementStaticVO> mStaticAchievementDic = new Dictionary<int, AchievementStaticVO>();
	public static Dictionary<int, SeasonStaticVO> mStaticSeasonDic = new Dictionary<int, SeasonStaticVO>();
	public static Dictionary<int, TeamShopStaticVO> mStaticTeamShopDic = new Dictionary<int, TeamShopStaticVO>();
	/// <summary>
	/// Keyed by the lv column, with exp parsed as long instead of int.
	/// </summary>
	public static Dictionary<int, long> mStaticRoleExpDic = new Dictionary<int, long>();
	public static Dictionary<int, TeamGrowStaticVO> mStaticTeamGrowDic = new Dictionary<int, TeamGrowStaticVO>();
	public static Dictionary<int, TeamStaticVO> mStaticTeamDic = new Dictionary<int, TeamStaticVO>();
	public static Dictionary<int, string> mStaticShareDescDic = new Dictionary<int, string>();
	public static Dictionary<int, string> errorCodeVODic = new Dictionary<int, string>();
	public static Dictionary<int, string> mStaticKillInfoDic = new Dictionary<int, string>();
	public static Dictionary<int, ChestStaticVO> mStaticChestDic = new Dictionary<int, ChestStaticVO>();
	public static Dictionary<int, SevenStaticVO> mStaticSevenDic = new Dictionary<int, SevenStaticVO>();
	public static string staticRmbInfo = string.Empty;

	public static void LoadAll()
	{
		// The id column is parsed twice, once as the key and once into the VO. drop is a '|' list
		// of ints, and an empty cell gives an empty list.
		Load("ball", (r, i) => mStaticBallDic[Int(r, i, "id")] = new BallSaticVO {
			id = Int(r, i, "id"), picId = Int(r, i, "picId"), name = r.GetTableValue(i, "name"),
			baseId = Int(r, i, "baseId"), baseIdMinId = Int(r, i, "baseIdMinId"), nextId = Int(r, i, "nextId"),
			star = Int(r, i, "star"), maxStar = Int(r, i, "maxStar"), sortId = Int(r, i, "sortId"),
			cost = Int(r, i, "cost"), costType = Int(r, i, "costType"),
			drop = Cells(r.GetTableValue(i, "drop"), '|').ConvertAll(int.Parse),
			requireDic = Pairs(r.GetTableValue(i, "require")) });
		Load("item", (r, i) => mStaticItemDic[Int(r, i, "id")] = new ItemStaticVO {
			name = r.GetTableValue(i, "name"), icon = Int(r, i, "icon"), quality = Int(r, i, "quality"),
			heChengDic = Pairs(r.GetTableValue(i, "hecheng")) });
		Load("equip", (r, i) => mStaticEquipDic[Int(r, i, "id")] = new EquipStaticVO {
			picId = Int(r, i, "picId"), name = r.GetTableValue(i, "name"), desc = r.GetTableValue(i, "desc"),
			type = Int(r, i, "type"), sortId = Int(r, i, "sortId") });
		Load("equip_store", (r, i) => mStaticEStoreDic[Int(r, i, "id")] = new EquipStoreStaticVO {
			itemId = Int(r, i, "itemId"), num = Int(r, i, "num"), type = Int(r, i, "type"),
			costCoin = Int(r, i, "costCoin"), costRMB = Int(r, i, "costRMB"), getLV = Int(r, i, "getLV") });
		Load("achievement", (r, i) => mStaticAchievementDic[Int(r, i, "id")] = new AchievementStaticVO {
			name = r.GetTableValue(i, "name"), count = Int(r, i, "count"),
			rewardList = Rewards(r.GetTableValue(i, "reward"), false), sharedesc = r.GetTableValue(i, "sharedesc") });
		Load("season", (r, i) => mStaticSeasonDic[Int(r, i, "id")] = new SeasonStaticVO {
			icon = Int(r, i, "icon"), rank = r.GetTableValue(i, "rank"), desc = r.GetTableValue(i, "desc"),
			score = Int(r, i, "score") });
		Load("team_shop", (r, i) => mStaticTeamShopDic[Int(r, i, "id")] = new TeamShopStaticVO {
			id = Int(r, i, "id"), price = Int(r, i, "price"), time = Int(r, i, "time"), type = Int(r, i, "type") });
		// long.Parse lets exp values beyond int range load.
		Load("role_exp", (r, i) => mStaticRoleExpDic[Int(r, i, "lv")] = long.Parse(r.GetTableValue(i, "exp")));
		Load("team_grow", (r, i) => mStaticTeamGrowDic[Int(r, i, "lv")] = new TeamGrowStaticVO { exp = Int(r, i, "exp") });
		// "A|B|C" becomes a list holding A, B and C, in cell order.
		Load("team_name", (r, i) => mStaticTeamDic[Int(r, i, "id")] = new TeamStaticVO {
			teamname = Cells(r.GetTableValue(i, "teamname"), '|') });
		Load("share_desc", (r, i) => mStaticShareDescDic[Int(r, i, "id")] = r.GetTableValue(i, "desc"));
		Load("error_code", (r, i) => errorCodeVODic[Int(r, i, "code")] = r.GetTableValue(i, "msg"));
		Load("kill_info", (r, i) => mStaticKillInfoDic[Int(r, i, "id")] = r.GetTableValue(i, "content"));
		Load("chest", (r, i) => mStaticChestDic[Int(r, i, "id")] = new ChestStaticVO {
			type = Int(r, i, "type"), price = Int(r, i, "price") });
		// Keyed by day. Both columns use the same reward format; isFirst marks only the
		// firstReward entries.
		Load("seven", (r, i) => mStaticSevenDic[Int(r, i, "day")] = new SevenStaticVO {
			rewardList = Rewards(r.GetTableValue(i, "reward"), false),
			firstRewardList = Rewards(r.GetTableValue(i, "firstReward"), true) });
		// Read whole instead of through CSVReader, with surrounding whitespace trimmed.
		staticRmbInfo = (Resources.Load("Csv/rmb_info") as TextAsset).text.Trim();
	}

	private static void Load(string name, Action<CSVReader, int> readRow)
	{
		// The asset path is Csv/ followed by the table name, so "ball" loads Csv/ball.
		CSVReader r = new CSVReader(name, Resources.Load("Csv/" + name) as TextAsset);
		// The bound is inclusive, so when GetNum() returns 3, rows 1, 2 and 3 are read.
		for (int i = 1; i <= r.GetNum(); i++)
		{
			readRow(r, i);
		}
	}

	/// <summary>
	/// Throws FormatException on an empty or non-numeric cell, so each column read through it must
	/// hold an integer.
	/// </summary>
	private static int Int(CSVReader r, int row, string column)
	{
		return int.Parse(r.GetTableValue(row, column));
	}

	private static List<string> Cells(string cell, char sep)
	{
		// An empty cell yields an empty list, not a list with one empty string that the callers'
		// int.Parse would reject.
		return cell == string.Empty ? new List<string>() : new List<string>(cell.Split(sep));
	}

	private static Dictionary<int, int> Pairs(string cell)
	{
		Dictionary<int, int> dic = new Dictionary<int, int>();
		foreach (string pair in Cells(cell, '|'))
		{
			// "3:5|7:2" gives 3→5 and 7→2. A repeated id keeps its last count, and a pair without
			// ':' throws on p[1].
			string[] p = pair.Split(':');
			dic[int.Parse(p[0])] = int.Parse(p[1]);
		}
		return dic;
	}

	private static List<RewardDropVO> Rewards(string cell, bool isFirst)
	{
		// Each entry is type:id:num, so "1:100:5" gives type 1, id 100 and num 5. Fewer than three
		// parts throws on the missing index.
		return Cells(cell, '|').ConvertAll(s => {
			string[] p = s.Split(':');
			return new RewardDropVO { type = int.Parse(p[0]), id = int.Parse(p[1]), num = int.Parse(p[2]), isFirst = isFirst };
		});
	}
}
