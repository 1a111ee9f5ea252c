/*
 * Sends a team name and an int payment type as message 14, in slot 0 and slot 1 of an object array
 * made on first access.
 */
using System.Collections.Generic;

/// <summary>
/// Creates a team paid with coins (type 0) or premium currency (type 1); answered by GS2CCreateTeamBack.
/// </summary>
public class C2GSCreateTeamAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSCreateTeamAsk(string teamname, int type){
		this.teamname = teamname;
		this.type = type;
	}
	public C2GSCreateTeamAsk(){
	}
	public int msgId {
		get { return 14; }
	}
	public void InitializeStruct() {
		fieldList = new object[2];
		fieldList[0]="string";
		// Slot 1 starts as the "int" marker and holds the real type only after the setter runs.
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
	public string teamname {
		get { return (string)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
	public int type {
		get { return (int)fieldList[1]; }
		set { getFieldList[1] = value; }
	}
}
