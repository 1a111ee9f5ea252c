/*
 * Sends message 1001 carrying one StEnterRoom in slot 0; the array is made on first access and
 * starts with a freshly constructed StEnterRoom.
 */
using System.Collections.Generic;

/// <summary>
/// Enters the battle room on the battle server; answered by GS2CEnterRoomBack.
/// </summary>
public class C2GSEnterRoomAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSEnterRoomAsk(StEnterRoom enterRoom){
		this.enterRoom = enterRoom;
	}
	public C2GSEnterRoomAsk(){
	}
	public int msgId {
		get { return 1001; }
	}
	public void InitializeStruct() {
		fieldList = new object[1];
		fieldList[0] = new StEnterRoom();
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
	public StEnterRoom enterRoom {
		// Reads through getFieldList, so on a fresh instance it returns that default StEnterRoom.
		get { return (StEnterRoom)getFieldList[0]; }
		set { getFieldList[0] = value; }
	}
}
