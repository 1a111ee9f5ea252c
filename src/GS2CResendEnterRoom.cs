/*
 * Carries one long room id: slot 0 starts as the "long" wire tag, and the roomId setter goes
 * through getFieldList, so assigning before InitializeStruct still allocates the array.
 */
using System.Collections.Generic;

/// <summary>
/// Asks the client to enter the room again.
/// </summary>
public class GS2CResendEnterRoom : IRemoteStruct {
	private object[] fieldList;
	public void InitializeStruct() {
		fieldList = new object[1];
		fieldList[0]="long";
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
	public long roomId {
		get { return (long)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}
