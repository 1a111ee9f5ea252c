/*
 * Deletes one message by its long id, sent as message 215 with the id in the single slot of a
 * lazily built object array.
 */
using System.Collections.Generic;

/// <summary>
/// Deletes a message by id; answered by GS2CDeletMessageBack.
/// </summary>
public class C2GSDeletMessageAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSDeletMessageAsk(long id){
		this.id = id;
	}
	public C2GSDeletMessageAsk(){
	}
	public int msgId {
		get { return 215; }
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
		get { return (long)fieldList[0]; }
		// Boxes the value as a long, matching the getter's cast.
		set { getFieldList[0] = value; }
	}
}
