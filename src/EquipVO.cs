/// <summary>
/// An equip (skill) of the player joined with its static row.
/// </summary>
public class EquipVO
{
	public int id;
	public bool isGet;
	public int lastDay;
	public int lastCount;		// uses left, -1 unlimited
	public EquipStaticVO localVO = new EquipStaticVO();

	/// <summary>
	/// Builds an unowned equip; throws if id is not in mStaticEquipDic.
	/// </summary>
	public static EquipVO Parse(int id)
	{
		EquipVO vo = new EquipVO();
		vo.id = id;
		vo.localVO = StaticDataModel.mStaticEquipDic[id];
		return vo;
	}
}
