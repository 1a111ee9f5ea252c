/*
 * Request message 207 with two slots, the team id as a string and then the state as an int, sent
 * in that order. The setters create the slot array lazily through getFieldList, while the getters
 * read it directly.
 */
using System.Collections.Generic;

/// <summary>
/// Answers a group invite (state 1 accept, 0 refuse); answered by GS2CAcceptGroupBack.
/// </summary>
public class C2GSAcceptGroupAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSAcceptGroupAsk(string teamId, int state){
		this.teamId = teamId;
		this.state = state;
	}
	public C2GSAcceptGroupAsk(){
	}
	public int msgId {
		get { return 207; }
	}
	public void InitializeStruct() {
		fieldList = new object[2];
		fieldList[0]="string";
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
	public string teamId {
		get { return (string)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
	public int state {
		get { return (int)fieldList[1]; }
		set { getFieldList[1] = value; }
	}
}
