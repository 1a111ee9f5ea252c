using System.Collections.Generic;

/// <summary>
/// Asks for the pending VH-mode battle reward; answered by GS2CVHModeReward.
/// </summary>
public class C2GSVHModeReward : IRemoteSender {
	private object[] fieldList;
	public C2GSVHModeReward(){
	}
	public int msgId {
		get { return 1200; }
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
