using System.Collections.Generic;

/// <summary>
/// Asks for the player's changing role values; answered by GS2CRefreshRoleInfoBack.
/// </summary>
public class C2GSRefreshRoleInfoAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSRefreshRoleInfoAsk(){
	}
	public int msgId {
		get { return 29; }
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
