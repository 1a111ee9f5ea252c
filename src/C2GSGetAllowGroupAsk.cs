using System.Collections.Generic;

/// <summary>
/// Asks for the roles that may join the battle group; answered by GS2CGetAllowGroupBack.
/// </summary>
public class C2GSGetAllowGroupAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSGetAllowGroupAsk(){
	}
	public int msgId {
		get { return 210; }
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
