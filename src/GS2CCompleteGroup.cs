/*
 * Two list slots are created empty: roleIdList of StGroupRoleInfo and cosDiyPicList of strings;
 * both properties read through getFieldList, building the slots on first use.
 */
using System.Collections.Generic;

/// <summary>
/// Pushes the completed battle group with each member's picture.
/// </summary>
public class GS2CCompleteGroup : IRemoteStruct {
	private object[] fieldList;
	public void InitializeStruct() {
		fieldList = new object[2];
		fieldList[0] = new List<StGroupRoleInfo>();
		fieldList[1] = new List<string>();
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) InitializeStruct();
			return fieldList;
		}
	}
	public IRemoteStruct CreateListValueST(int propIdx){
		// A new StGroupRoleInfo serves each element of slot 0; slot 1 holds plain strings, so any
		// other index gets null.
		if (propIdx == 0) return new StGroupRoleInfo();
		return null;
	}
	public List<StGroupRoleInfo> roleIdList {
		get { return (List<StGroupRoleInfo>)getFieldList[0]; }
		set { getFieldList[0] = value; }
	}
	public List<string> cosDiyPicList {
		get { return (List<string>)getFieldList[1]; }
		set { getFieldList[1] = value; }
	}
}
