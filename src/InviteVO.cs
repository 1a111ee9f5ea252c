/// <summary>
/// Holds a team id and a nickname, both starting as empty strings.
/// </summary>
public class InviteVO
{
	public string teamId = string.Empty; // teamId（自己的）
    public string nick = string.Empty;			// 昵称 
}
