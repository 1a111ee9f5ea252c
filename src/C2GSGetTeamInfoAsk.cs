using System.Collections.Generic;

/// <summary>
/// Asks for the own team's members; answered by GS2CGetTeamInfoBack.
/// </summary>
public class C2GSGetTeamInfoAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSGetTeamInfoAsk(){
	}
	public int msgId {
		get { return 21; }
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
