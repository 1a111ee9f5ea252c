/*
 * Request message 36 with one int slot, the ball id chosen as the head. As with the other senders,
 * the setter goes through getFieldList, so the slot array exists before it is written.
 */
using System.Collections.Generic;

/// <summary>
/// Sets the player's head to a ball id; answered by GS2CChangeDiyPicIdBack.
/// </summary>
public class C2GSChangeDiyPicIdAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSChangeDiyPicIdAsk(int diyPicId){
		this.diyPicId = diyPicId;
	}
	public C2GSChangeDiyPicIdAsk(){
	}
	public int msgId {
		get { return 36; }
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
	public int diyPicId {
		get { return (int)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}
