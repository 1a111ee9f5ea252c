/*
 * Two string slots, code then username, each tagged "string" until the decoder stores its value
 * there.
 */
using System.Collections.Generic;

/// <summary>
/// The accepted validation code and its account name.
/// </summary>
public class GS2CSubmitValidationBack : IRemoteStruct {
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
	public string code {
		// Reads fieldList directly, so the slot must be decoded or assigned before this getter is
		// used.
		get { return (string)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
	public string username {
		get { return (string)fieldList[1]; }
		set { getFieldList[1] = value; }
	}
}
