using System.Collections.Generic;

/// <summary>
/// Asks for the block list; answered by GS2CGetPingbiListBack.
/// </summary>
public class C2GSGetPingbiListAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSGetPingbiListAsk(){
	}
	public int msgId {
		get { return 39; }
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
