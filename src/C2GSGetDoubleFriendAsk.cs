/*
 * Builds the mutual-followers request, msg 200, with an empty slot array, so WriteStruct writes
 * nothing and the frame is just msgId and length 0.
 */
using System.Collections.Generic;

/// <summary>
/// Asks for the mutual followers; answered by GS2CGetDoubleFriendABack.
/// </summary>
public class C2GSGetDoubleFriendAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSGetDoubleFriendAsk(){
	}
	public int msgId {
		get { return 200; }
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
