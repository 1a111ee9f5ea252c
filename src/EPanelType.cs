/// <summary>
/// Sub-panel of the main window, passed to MainUIWin as its int value.
/// </summary>
public enum EPanelType
{
	close,
	js,
	zb,
	tz
}
