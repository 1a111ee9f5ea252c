/*
 * Two scalar slots, an int and a string, each holding its type tag until decoding replaces it with
 * the answer state and nickname.
 */
using System.Collections.Generic;

/// <summary>
/// Pushes how a role answered the group invite (state 0 refused).
/// </summary>
public class GS2CSendCaptain : IRemoteStruct {
	private object[] fieldList;
	public void InitializeStruct() {
		fieldList = new object[2];
		fieldList[0]="int";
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
	public int state {
		// Reads the raw array, so slot 0 must be filled before use.
		get { return (int)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
	public string nickname {
		get { return (string)fieldList[1]; }
		set { getFieldList[1] = value; }
	}
}
