/*
 * Builds the change-picture request, msg 8: picId alone as a big-endian int32, so each frame is 12
 * bytes.
 */
using System.Collections.Generic;

/// <summary>
/// Sets the player's ball picture by ball id; answered by GS2CChangePicBack.
/// </summary>
public class C2GSChangePicAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSChangePicAsk(int picId){
		this.picId = picId;
	}
	public C2GSChangePicAsk(){
	}
	public int msgId {
		get { return 8; }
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
	public int picId {
		get { return (int)fieldList[0]; }
		// Goes through getFieldList, which creates the slots on first use.
		set { getFieldList[0] = value; }
	}
}
