using System.Collections.Generic;

/// <summary>
/// Asks for the enemy list; answered by GS2CGetChourenBack.
/// </summary>
public class C2GSGetChourenAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSGetChourenAsk(){
	}
	public int msgId {
		get { return 203; }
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
