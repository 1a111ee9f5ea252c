/*
 * Parameterless request for followers, message 202; its field list is an empty array created on
 * first access.
 */
using System.Collections.Generic;

/// <summary>
/// Asks for the followers; answered by GS2CGetFansBack.
/// </summary>
public class C2GSGetFansAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSGetFansAsk(){
	}
	public int msgId {
		get { return 202; }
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
	/// Returns null for any index; the message has no list fields.
	/// </summary>
	public IRemoteStruct CreateListValueST(int propIdx){
		return null;
	}
}
