/*
 * Sends message 19 with no fields; getFieldList yields a zero-length array created on its first
 * call.
 */
using System.Collections.Generic;

/// <summary>
/// Leaves the team; answered by GS2CExitTeamBack.
/// </summary>
public class C2GSExitTeamAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSExitTeamAsk(){
	}
	public int msgId {
		get { return 19; }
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
	/// Returns null for any index; there are no fields here.
	/// </summary>
	public IRemoteStruct CreateListValueST(int propIdx){
		return null;
	}
}
