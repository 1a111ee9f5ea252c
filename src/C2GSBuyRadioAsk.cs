/*
 * Request message 1602 with one string slot, the broadcast text, written as its UTF-8 byte count
 * followed by the bytes; for example, "hi" takes 4 + 2 = 6 bytes.
 */
using System.Collections.Generic;

/// <summary>
/// Sends a horn broadcast; answered by GS2CBuyRadioBack.
/// </summary>
public class C2GSBuyRadioAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSBuyRadioAsk(string content){
		this.content = content;
	}
	public C2GSBuyRadioAsk(){
	}
	public int msgId {
		get { return 1602; }
	}
	public void InitializeStruct() {
		fieldList = new object[1];
		fieldList[0]="string";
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
}
