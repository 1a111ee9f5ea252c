using System.Collections.Generic;

/// <summary>
/// Asks for the followed roles; answered by GS2CGetFriendBack.
/// </summary>
public class C2GSGetFriendAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSGetFriendAsk(){
	}
	public int msgId {
		get { return 201; }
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
