/*
 * Request message 400 with one int slot, the location display state. The value is sent as given,
 * with no range check here, and a state that was never set goes out as 0.
 */
using System.Collections.Generic;

/// <summary>
/// Sets whether the player's location is shown; answered by GS2CChangeIpStateBack.
/// </summary>
public class C2GSChangeIpStateAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSChangeIpStateAsk(int ipState){
		this.ipState = ipState;
	}
	public C2GSChangeIpStateAsk(){
	}
	public int msgId {
		get { return 400; }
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
	public int ipState {
		get { return (int)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}
