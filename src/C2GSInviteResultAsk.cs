/*
 * Builds message 24, which carries a role id and an accept or refuse state. They are held as slots
 * 0 and 1 of an object array that getFieldList creates on first use, filled with type names until
 * values are set.
 */
using System.Collections.Generic;

/// <summary>
/// Answers a team invite message (state 1 accept, 0 refuse); answered by GS2CInviteResultBack.
/// </summary>
public class C2GSInviteResultAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSInviteResultAsk(long roleId, int state){
		this.roleId = roleId;
		this.state = state;
	}
	public C2GSInviteResultAsk(){
	}
	public int msgId {
		get { return 24; }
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
	/// <summary>
	/// The getter casts fieldList directly. It expects the constructor or a setter to have stored a
	/// long first; before that the slot is missing or holds the string "long".
	/// </summary>
	public long roleId {
		get { return (long)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
	public int state {
		get { return (int)fieldList[1]; }
		set { getFieldList[1] = value; }
	}
}
