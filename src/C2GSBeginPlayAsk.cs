/*
 * Request message 7 with one int slot, the room type. The empty constructor leaves the slot unset,
 * so the frame then carries 0 as the room type.
 */
using System.Collections.Generic;

/// <summary>
/// Starts a battle of a room type; answered by GS2CBeginPlayBack.
/// </summary>
public class C2GSBeginPlayAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSBeginPlayAsk(int roomtype){
		this.roomtype = roomtype;
	}
	public C2GSBeginPlayAsk(){
	}
	public int msgId {
		get { return 7; }
	}
	public void InitializeStruct() {
		fieldList = new object[1];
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
	public int roomtype {
		get { return (int)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}
