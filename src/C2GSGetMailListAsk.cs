using System.Collections.Generic;

/// <summary>
/// Asks for the mail list; answered by GS2CGetMailListBack.
/// </summary>
public class C2GSGetMailListAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSGetMailListAsk(){
	}
	public int msgId {
		get { return 1701; }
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
