using System.Collections.Generic;

/// <summary>
/// Asks for the teams one can join; answered by GS2CGetTeamListBack.
/// </summary>
public class C2GSGetTeamListAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSGetTeamListAsk(){
	}
	public int msgId {
		get { return 15; }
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
