using System.Collections.Generic;

/// <summary>
/// Asks for the seven-day sign-in state; answered by GS2CGetSignBack.
/// </summary>
public class C2GSGetSignAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSGetSignAsk(){
	}
	public int msgId {
		get { return 1501; }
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
