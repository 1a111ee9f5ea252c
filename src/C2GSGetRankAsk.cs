/*
 * Builds the ranking request, msg 9, with rankType as its only slot, a big-endian int32; rankType
 * 2 gives the body 00 00 00 02.
 */
using System.Collections.Generic;

/// <summary>
/// Asks for one ranking list by rank type; answered by GS2CGetRankBack.
/// </summary>
public class C2GSGetRankAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSGetRankAsk(int rankType){
		this.rankType = rankType;
	}
	public C2GSGetRankAsk(){
	}
	public int msgId {
		get { return 9; }
	}
	public void InitializeStruct() {
		fieldList = new object[1];
		// If rankType is never set, this tag stays in the slot and is sent as 0.
		fieldList[0]="int";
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
	public int rankType {
		get { return (int)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}
