/*
 * Reply structure for changing the photo head, with an empty field list, so it carries no values.
 */
using System.Collections.Generic;

/// <summary>
/// Photo head change result; no fields.
/// </summary>
public class GS2CChangeCosDiyPicIdBack : IRemoteStruct {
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
	/// <summary>
	/// With no list fields, there is never a nested structure to create.
	/// </summary>
	public IRemoteStruct CreateListValueST(int propIdx){
		return null;
	}
}
