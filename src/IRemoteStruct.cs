/// <summary>
/// A message or struct of the binary protocol: getFieldList holds one type tag per slot in wire order
/// ("int", "short", "long", "string", a list, or a nested struct) until the slot is set.
/// </summary>
public interface IRemoteStruct
{
	void InitializeStruct();

	object[] getFieldList { get; }

	/// <summary>
	/// A fresh element for the struct list in slot propIdx, or null where the slot holds no struct list.
	/// </summary>
	IRemoteStruct CreateListValueST(int propIdx);
}
