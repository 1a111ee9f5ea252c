/*
 * Leave request with no payload: message 214 and an empty field array, so there is nothing to set.
 */
using System.Collections.Generic;

/// <summary>
/// Leaves the battle group; answered by GS2CExitGroupBack.
/// </summary>
public class C2GSExitGroupAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSExitGroupAsk(){
	}
	public int msgId {
		get { return 214; }
	}
	public void InitializeStruct() {
		// A zero-length array still makes getFieldList non-null after the first call.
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
