using System.Collections.Generic;

/// <summary>
/// Asks for the player's invitation code and share counts; answered by GS2CGetShareBack.
/// </summary>
public class C2GSGetShareAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSGetShareAsk(){
	}
	public int msgId {
		get { return 32; }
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
