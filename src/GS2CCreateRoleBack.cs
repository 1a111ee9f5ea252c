/*
 * One string slot, accountId, starts out as the string "string" until set; the getter reads
 * fieldList without building it, so set it or read getFieldList first.
 */
using System.Collections.Generic;

/// <summary>
/// The id of the registered account.
/// </summary>
public class GS2CCreateRoleBack : IRemoteStruct {
	private object[] fieldList;
	public void InitializeStruct() {
		fieldList = new object[1];
		fieldList[0]="string";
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
	public string accountId {
		get { return (string)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}
