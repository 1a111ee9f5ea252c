/*
 * Builds message 27. It has no fields: the field array is empty, so there is nothing to set, and
 * CreateListValueST returns null.
 */
using System.Collections.Generic;

/// <summary>
/// Leaves the battle; answered by GS2CQuitGameBack.
/// </summary>
public class C2GSQuitGameAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSQuitGameAsk(){
	}
	public int msgId {
		get { return 27; }
	}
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
