/*
 * Two string slots, accountId then password, seeded with the string "string" and filled through
 * setters that build the array on demand.
 */
using System.Collections.Generic;

/// <summary>
/// The bound account id and password.
/// </summary>
public class GS2CBindRoleBack : IRemoteStruct {
	private object[] fieldList;
	public void InitializeStruct() {
		fieldList = new object[2];
		fieldList[0]="string";
		fieldList[1]="string";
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
		// Returns the seed string until a value is set, and needs fieldList to be built already.
		get { return (string)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
	public string password {
		get { return (string)fieldList[1]; }
		set { getFieldList[1] = value; }
	}
}
