using System.Collections.Generic;

/// <summary>
/// Asks to be reborn in the battle; answered by GS2CRebornBack.
/// </summary>
public class C2GSRebornAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSRebornAsk(){
	}
	public int msgId {
		get { return 110; }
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
