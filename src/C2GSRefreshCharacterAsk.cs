using System.Collections.Generic;

/// <summary>
/// Asks for the player's owned characters; answered by GS2CRefreshCharacterBack.
/// </summary>
public class C2GSRefreshCharacterAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSRefreshCharacterAsk(){
	}
	public int msgId {
		get { return 31; }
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
