/// <summary>
/// Info window tabs (account, achievement info).
/// </summary>
public enum infoType
{
	zhxx,
	cjxx
}
