/*
 * Builds message 0 with the client's time as a long. The time is held in slot 0 of an object array
 * that getFieldList creates on first use.
 */
using System.Collections.Generic;

/// <summary>
/// Pings the server with the client time; answered by GS2CPingBack.
/// </summary>
public class C2GSPingAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSPingAsk(long clientTime){
		this.clientTime = clientTime;
	}
	public C2GSPingAsk(){
	}
	public int msgId {
		get { return 0; }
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
	/// <summary>
	/// The setter goes through getFieldList, but the getter reads fieldList directly. So clientTime
	/// must be set before it is read.
	/// </summary>
	public long clientTime {
		get { return (long)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}
