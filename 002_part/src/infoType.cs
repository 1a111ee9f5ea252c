/// <summary>
/// Info window tabs (personal, battle, account, achievement info).
/// </summary>
public enum infoType
{
	grxx,
	bsxx,
	zhxx,
	cjxx
}
