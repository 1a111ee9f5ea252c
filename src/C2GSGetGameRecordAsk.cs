/*
 * Asks for the game records of the role whose long id is held in slot 0, sent as message 1801
 * through a lazily built object array.
 */
using System.Collections.Generic;

/// <summary>
/// Asks for a player's game records; answered by GS2CGetGameRecord.
/// </summary>
public class C2GSGetGameRecordAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSGetGameRecordAsk(long roleId){
		this.roleId = roleId;
	}
	public C2GSGetGameRecordAsk(){
	}
	public int msgId {
		get { return 1801; }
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
		// Set roleId first; reading skips the lazy creation.
		get { return (long)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}
