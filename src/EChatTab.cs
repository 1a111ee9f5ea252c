/// <summary>
/// Chat window tabs; world is 0, the tab opened without data.
/// </summary>
public enum EChatTab
{
	world,
	guild,
	horn,
	pm
}
