/*
 * Opens one mail: message 1702 carries its long id in slot 0 of an object array that getFieldList
 * builds the first time it is read.
 */
using System.Collections.Generic;

/// <summary>
/// Opens a mail by id; answered by GS2CGetMailInfoBack.
/// </summary>
public class C2GSGetMailInfoAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSGetMailInfoAsk(long id){
		this.id = id;
	}
	public C2GSGetMailInfoAsk(){
	}
	public int msgId {
		get { return 1702; }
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
	public long id {
		// Needs a prior set of id, since fieldList is read directly.
		get { return (long)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}
