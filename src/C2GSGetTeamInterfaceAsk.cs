using System.Collections.Generic;

/// <summary>
/// Asks for the own team's overview; answered by GS2CGetTeamInterfaceBack.
/// </summary>
public class C2GSGetTeamInterfaceAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSGetTeamInterfaceAsk(){
	}
	public int msgId {
		get { return 801; }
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
