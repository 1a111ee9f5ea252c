/*
 * Zero slots, so the message decodes to nothing; CreateListValueST returns null for any index,
 * since no slot holds a list of structs.
 */
using System.Collections.Generic;

/// <summary>
/// Item sale result; no fields.
/// </summary>
public class GS2CSellItemBack : IRemoteStruct {
	private object[] fieldList;
	public void InitializeStruct() {
		fieldList = new object[0];
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) InitializeStruct();
			return fieldList;
		}
	}
	public IRemoteStruct CreateListValueST(int propIdx){
		return null;
	}
}
