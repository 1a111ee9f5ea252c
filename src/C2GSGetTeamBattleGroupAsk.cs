using System.Collections.Generic;

/// <summary>
/// Asks for the team battle groups; answered by GS2CGetTeamBattleGroupBack.
/// </summary>
public class C2GSGetTeamBattleGroupAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSGetTeamBattleGroupAsk(){
	}
	public int msgId {
		get { return 804; }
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
