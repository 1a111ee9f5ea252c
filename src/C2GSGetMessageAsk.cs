using System.Collections.Generic;

/// <summary>
/// Asks for the message list; answered by GS2CGetMessageBack.
/// </summary>
public class C2GSGetMessageAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSGetMessageAsk(){
	}
	public int msgId {
		get { return 26; }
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
