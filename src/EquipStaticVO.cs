/// <summary>
/// Static row of an equip (skill), from Csv/equip.
/// </summary>
public class EquipStaticVO
{
	public int picId;
	public string name = string.Empty;
	public string desc = string.Empty;
	public int type;			// 1 active skill
	public int sortId;
}
