using System.Collections.Generic;

/// <summary>
/// Asks for the player's bag items; answered by GS2CGetItemPackageBack.
/// </summary>
public class C2GSGetItemPackageAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSGetItemPackageAsk(){
	}
	public int msgId {
		get { return 1101; }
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
