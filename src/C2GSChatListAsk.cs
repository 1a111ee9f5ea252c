using System.Collections.Generic;

/// <summary>
/// Asks for the chat list of a tunnel; answered by GS2CChatListBack.
/// </summary>
public class C2GSChatListAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSChatListAsk(int type){
		this.type = type;
	}
	public C2GSChatListAsk(){
	}
	public int msgId {
		get { return 601; }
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
