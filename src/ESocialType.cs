/// <summary>
/// Social window tabs, unboxed from int in SocialUIWin.
/// </summary>
public enum ESocialType
{
	info,
	photo,
	season,
	record
}
