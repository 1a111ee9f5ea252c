using System.Collections.Generic;

/// <summary>
/// Asks for a random nickname; answered by GS2CGetNicknameBack.
/// </summary>
public class C2GSGetNicknameAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSGetNicknameAsk(){
	}
	public int msgId {
		get { return 12; }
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
