/*
 * Carries a team notice string as message 805; the value sits in slot 0 of an object array that
 * getFieldList creates on first access.
 */
using System.Collections.Generic;

/// <summary>
/// Changes the team notice; answered by GS2CChangeNoticeBack.
/// </summary>
public class C2GSChangeNoticeAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSChangeNoticeAsk(string notice){
		this.notice = notice;
	}
	public C2GSChangeNoticeAsk(){
	}
	public int msgId {
		get { return 805; }
	}
	public void InitializeStruct() {
		fieldList = new object[1];
		// The "string" entry only marks the slot's type until notice is assigned.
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
	public string notice {
		get { return (string)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}
