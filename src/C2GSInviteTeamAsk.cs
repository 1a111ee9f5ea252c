/*
 * Builds message 23 with a single role id. The id is held in slot 0 of an object array that
 * getFieldList creates on first use and that the setter fills.
 */
using System.Collections.Generic;

/// <summary>
/// Invites a role into the team; answered by GS2CInviteTeamBack.
/// </summary>
public class C2GSInviteTeamAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSInviteTeamAsk(long roleId){
		this.roleId = roleId;
	}
	public C2GSInviteTeamAsk(){
	}
	public int msgId {
		get { return 23; }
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
	/// The getter reads fieldList without creating it. Reading before any value is set finds null,
	/// or the type name after InitializeStruct alone.
	/// </summary>
	public long roleId {
		get { return (long)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}
