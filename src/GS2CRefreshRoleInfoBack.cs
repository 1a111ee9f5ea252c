/*
 * Slot 0 holds a nested StRoleInfo instance rather than a type tag, so the decoder fills that
 * object in place. There is no struct list, so CreateListValueST always returns null.
 */
using System.Collections.Generic;

/// <summary>
/// The player's changing role values.
/// </summary>
public class GS2CRefreshRoleInfoBack : IRemoteStruct {
	private object[] fieldList;
	public void InitializeStruct() {
		fieldList = new object[1];
		fieldList[0] = new StRoleInfo();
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
	public StRoleInfo roleInfo {
		get { return (StRoleInfo)getFieldList[0]; }
		set { getFieldList[0] = value; }
	}
}
