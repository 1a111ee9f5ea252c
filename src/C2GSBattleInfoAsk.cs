using System.Collections.Generic;

/// <summary>
/// Asks for the player's recent battle results; answered by GS2CBattleInfoBack.
/// </summary>
public class C2GSBattleInfoAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSBattleInfoAsk(){
	}
	public int msgId {
		get { return 6; }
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
