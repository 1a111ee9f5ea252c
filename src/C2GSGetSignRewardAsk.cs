/*
 * Claims the day's sign-in reward with message 1502 and no payload, so its field list is an empty
 * array made lazily.
 */
using System.Collections.Generic;

/// <summary>
/// Claims today's sign-in reward; answered by GS2CGetSignRewardBack.
/// </summary>
public class C2GSGetSignRewardAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSGetSignRewardAsk(){
	}
	public int msgId {
		get { return 1502; }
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
	/// <summary>
	/// Returns null for any index.
	/// </summary>
	public IRemoteStruct CreateListValueST(int propIdx){
		return null;
	}
}
