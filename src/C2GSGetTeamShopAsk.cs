using System.Collections.Generic;

/// <summary>
/// Asks for the team shop; answered by GS2CGetTeamShopBack.
/// </summary>
public class C2GSGetTeamShopAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSGetTeamShopAsk(){
	}
	public int msgId {
		get { return 802; }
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
