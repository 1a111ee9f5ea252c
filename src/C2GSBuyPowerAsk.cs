/*
 * Request message 1202 with no slots, so its frame is just the message id and a body length of 0,
 * eight bytes in all.
 */
using System.Collections.Generic;

/// <summary>
/// Buys energy; answered by GS2CBuyPowerBack.
/// </summary>
public class C2GSBuyPowerAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSBuyPowerAsk(){
	}
	public int msgId {
		get { return 1202; }
	}
	public void InitializeStruct() {
		fieldList = new object[0];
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
}
