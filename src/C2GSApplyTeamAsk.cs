/*
 * Request message 17 carrying one long slot, the team id, written as eight big-endian bytes; an id
 * that was never set is written as 0.
 */
using System.Collections.Generic;

/// <summary>
/// Applies to join a team; answered by GS2CApplyTeamBack.
/// </summary>
public class C2GSApplyTeamAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSApplyTeamAsk(long teamId){
		this.teamId = teamId;
	}
	public C2GSApplyTeamAsk(){
	}
	public int msgId {
		get { return 17; }
	}
	public void InitializeStruct() {
		fieldList = new object[1];
		fieldList[0]="long";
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
	public long teamId {
		get { return (long)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}
