using System.Collections.Generic;

/// <summary>
/// Asks for the player's own role; answered by GS2CRoleInfoBack.
/// </summary>
public class C2GSRoleInfoAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSRoleInfoAsk(){
	}
	public int msgId {
		get { return 5; }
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
