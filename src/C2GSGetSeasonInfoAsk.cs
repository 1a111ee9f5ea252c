/*
 * Requests one role's season results as message 2001; the role's long id is the single entry of an
 * object array built on first access.
 */
using System.Collections.Generic;

/// <summary>
/// Asks for a player's season results; answered by GS2CGetSeasonInfoBack.
/// </summary>
public class C2GSGetSeasonInfoAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSGetSeasonInfoAsk(long roleId){
		this.roleId = roleId;
	}
	public C2GSGetSeasonInfoAsk(){
	}
	public int msgId {
		get { return 2001; }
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
		// Reads fieldList directly, so roleId must be assigned before use.
		get { return (long)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}
