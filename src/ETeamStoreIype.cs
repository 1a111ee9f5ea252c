/// <summary>
/// Team store tabs; ItemTypeRole is 0, the tab a store opened without data shows.
/// </summary>
public enum ETeamStoreIype
{
	ItemTypeRole
}
