/*
 * Sends a chat text and its tunnel number as message 600; slot 0 holds the content and slot 1 the
 * tunnel, in a two-slot array built on first use.
 */
using System.Collections.Generic;

/// <summary>
/// Sends a chat message to a tunnel; answered by GS2CChatBack.
/// </summary>
public class C2GSChatAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSChatAsk(string content, int tunnel){
		// Each assignment goes through getFieldList, so the first one creates the array.
		this.content = content;
		this.tunnel = tunnel;
	}
	public C2GSChatAsk(){
	}
	public int msgId {
		get { return 600; }
	}
	public void InitializeStruct() {
		fieldList = new object[2];
		fieldList[0]="string";
		fieldList[1]="int";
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
	public string content {
		get { return (string)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
	public int tunnel {
		get { return (int)fieldList[1]; }
		set { getFieldList[1] = value; }
	}
}
