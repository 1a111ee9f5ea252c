/// <summary>
/// Store tabs; role is 0, so a store shown without data opens on role (equip while auditing).
/// </summary>
public enum EStoreType
{
	role,
	equip,
	rmb
}
