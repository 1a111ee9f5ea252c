/*
 * Asks for another role's profile by long id, sent as message 10 with that id in slot 0 of a
 * lazily created array.
 */
using System.Collections.Generic;

/// <summary>
/// Asks for another player's profile; answered by GS2CGetOtherRoleBack.
/// </summary>
public class C2GSGetOtherRoleAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSGetOtherRoleAsk(long roleId){
		this.roleId = roleId;
	}
	public C2GSGetOtherRoleAsk(){
	}
	public int msgId {
		get { return 10; }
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
	public long roleId {
		// Set roleId before reading it; the cast unboxes slot 0 directly.
		get { return (long)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}
