using System.Collections.Generic;

/// <summary>
/// Asks for the player's owned equips; answered by GS2CRefreshEquipsBack.
/// </summary>
public class C2GSRefreshEquipsAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSRefreshEquipsAsk(){
	}
	public int msgId {
		get { return 30; }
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
