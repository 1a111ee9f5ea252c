using System.Collections.Generic;

/// <summary>
/// Asks for a random battle group; answered by GS2CRandomTeam.
/// </summary>
public class C2GSRandomTeam : IRemoteSender {
	private object[] fieldList;
	public C2GSRandomTeam(){
	}
	public int msgId {
		get { return 212; }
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
