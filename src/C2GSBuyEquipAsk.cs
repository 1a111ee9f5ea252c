/*
 * Request message 300 with one int slot, the equip id. The frame is twelve bytes: the message id,
 * the body length 4 and then the id, each a big-endian int32.
 */
using System.Collections.Generic;

/// <summary>
/// Buys a store equip by item id; answered by GS2CBuyEquipBack.
/// </summary>
public class C2GSBuyEquipAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSBuyEquipAsk(int equipId){
		this.equipId = equipId;
	}
	public C2GSBuyEquipAsk(){
	}
	public int msgId {
		get { return 300; }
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
	public int equipId {
		get { return (int)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}
