/*
 * Request message 3002 with a long message id and then an int state. The getters read the slot
 * array without creating it, so on an instance made by the empty constructor, read them only after
 * a set or a getFieldList access.
 */
using System.Collections.Generic;

/// <summary>
/// Answers a team application message (state 1 accept, 0 refuse); has no reply.
/// </summary>
public class C2GSAuditTeamAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSAuditTeamAsk(long messageId, int state){
		this.messageId = messageId;
		this.state = state;
	}
	public C2GSAuditTeamAsk(){
	}
	public int msgId {
		get { return 3002; }
	}
	public void InitializeStruct() {
		fieldList = new object[2];
		fieldList[0]="long";
		fieldList[1]="int";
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
	public long messageId {
		get { return (long)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
	public int state {
		get { return (int)fieldList[1]; }
		set { getFieldList[1] = value; }
	}
}
