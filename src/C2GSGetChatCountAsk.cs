using System.Collections.Generic;

/// <summary>
/// Asks for the free message count of a tunnel; answered by GS2CGetChatCountBack.
/// </summary>
public class C2GSGetChatCountAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSGetChatCountAsk(int type){
		this.type = type;
	}
	public C2GSGetChatCountAsk(){
	}
	public int msgId {
		get { return 602; }
	}
	public void InitializeStruct() {
		fieldList = new object[1];
		fieldList[0]="int";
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
	public int type {
		get { return (int)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}
