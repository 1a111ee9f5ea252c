/*
 * No slots are defined; getFieldList lazily returns a zero-length array, and CreateListValueST
 * returns null for any index.
 */
using System.Collections.Generic;

/// <summary>
/// Answers a leave-group request.
/// </summary>
public class GS2CExitGroupBack : IRemoteStruct {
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
