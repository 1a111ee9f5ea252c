using System.Collections.Generic;

/// <summary>
/// Asks for the time left until the next energy point; answered by GS2CGetPowerTimeBack.
/// </summary>
public class C2GSGetPowerTimeAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSGetPowerTimeAsk(){
	}
	public int msgId {
		get { return 1203; }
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
