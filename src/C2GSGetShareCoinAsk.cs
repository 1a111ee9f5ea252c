using System.Collections.Generic;

/// <summary>
/// Claims the coins for a share; answered by GS2CGetShareCoinBack.
/// </summary>
public class C2GSGetShareCoinAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSGetShareCoinAsk(){
	}
	public int msgId {
		get { return 34; }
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
