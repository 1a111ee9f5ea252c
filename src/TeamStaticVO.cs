using System.Collections.Generic;

/// <summary>
/// Static team names of a battle room, indexed by team id, from Csv/team_name.
/// </summary>
public class TeamStaticVO
{
	public List<string> teamname = new List<string>();
}
