/// <summary>
/// Tab RoleAndSkillWin opens on: characters or skills.
/// </summary>
public enum ERoleTab
{
	js,
	equip
}
