/*
 * Request message 22 with one long slot, the team id of the application to withdraw. The id is
 * written as eight big-endian bytes, so the frame is 4 + 4 + 8 = 16 bytes.
 */
using System.Collections.Generic;

/// <summary>
/// Withdraws an application to a team; answered by GS2CCancelApplyTeamBack.
/// </summary>
public class C2GSCancelApplyTeamAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSCancelApplyTeamAsk(long teamId){
		this.teamId = teamId;
	}
	public C2GSCancelApplyTeamAsk(){
	}
	public int msgId {
		get { return 22; }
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
