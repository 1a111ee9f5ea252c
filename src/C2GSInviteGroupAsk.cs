/*
 * Builds message 205 with one list of role ids. The list is kept in slot 0 of a lazily created
 * object array that getFieldList exposes.
 */
using System.Collections.Generic;

/// <summary>
/// Invites roles into the battle group; answered by GS2CInviteGroupBack.
/// </summary>
public class C2GSInviteGroupAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSInviteGroupAsk(List<long> ids){
		this.ids = ids;
	}
	public C2GSInviteGroupAsk(){
	}
	public int msgId {
		get { return 205; }
	}
	public void InitializeStruct() {
		fieldList = new object[1];
		// Slot 0 starts as an empty list rather than a type name. So ids on a new default instance
		// returns an empty list instead of failing.
		fieldList[0] = new List<long>();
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
	/// The setter stores the caller's list itself, so later changes to that list show up in this
	/// message.
	/// </summary>
	public List<long> ids {
		get { return (List<long>)getFieldList[0]; }
		set { getFieldList[0] = value; }
	}
}
