/*
 * Builds the wear-equip request, msg 211, with one int slot; BinaryProtocol writes equipId as a
 * big-endian int32, so -1 becomes FF FF FF FF.
 */
using System.Collections.Generic;

/// <summary>
/// Wears an equip by id (-1 takes it off); answered by GS2CChangeEquipBack.
/// </summary>
public class C2GSChangeEquipAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSChangeEquipAsk(int equipId){
		this.equipId = equipId;
	}
	public C2GSChangeEquipAsk(){
	}
	public int msgId {
		get { return 211; }
	}
	public void InitializeStruct() {
		fieldList = new object[1];
		// An equipId that is never set is sent as 0.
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
	public int equipId {
		get { return (int)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}
