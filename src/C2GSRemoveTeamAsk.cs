/*
 * Builds message 20 with the role id of the member to remove. The id is held in slot 0 of an
 * object array that getFieldList creates on first use.
 */
using System.Collections.Generic;

/// <summary>
/// Removes a member from the team; answered by GS2CRemoveTeamBack.
/// </summary>
public class C2GSRemoveTeamAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSRemoveTeamAsk(long roleId){
		this.roleId = roleId;
	}
	public C2GSRemoveTeamAsk(){
	}
	public int msgId {
		get { return 20; }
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
	/// <summary>
	/// The getter casts fieldList directly. It expects the constructor or setter to have stored a
	/// long, not the type name left by InitializeStruct.
	/// </summary>
	public long roleId {
		get { return (long)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}
