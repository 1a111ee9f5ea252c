/// <summary>
/// Friend window tabs; follow is 0, the tab requested on first show.
/// </summary>
public enum EFriendType
{
	follow,
	fans,
	enemy,
	hufen,
	pingbi
}
