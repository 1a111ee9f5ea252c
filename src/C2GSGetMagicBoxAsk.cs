using System.Collections.Generic;

/// <summary>
/// Asks for the player's magic boxes; answered by GS2CGetMagicBoxBack.
/// </summary>
public class C2GSGetMagicBoxAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSGetMagicBoxAsk(){
	}
	public int msgId {
		get { return 1302; }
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
