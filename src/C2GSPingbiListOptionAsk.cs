/*
 * Builds message 40, which carries a role id and an option code, both longs. They are held in
 * slots 0 and 1 of an object array that getFieldList creates on first use, named by type until
 * set.
 */
using System.Collections.Generic;

/// <summary>
/// Adds a role to or removes it from the block list; answered by GS2CPingbiListOptionBack.
/// </summary>
public class C2GSPingbiListOptionAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSPingbiListOptionAsk(long roleId, long opt){
		this.roleId = roleId;
		this.opt = opt;
	}
	public C2GSPingbiListOptionAsk(){
	}
	public int msgId {
		get { return 40; }
	}
	public void InitializeStruct() {
		fieldList = new object[2];
		fieldList[0]="long";
		fieldList[1]="long";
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
	public long roleId {
		get { return (long)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
	/// <summary>
	/// Here opt is a long, not an int, so the value stored and cast back must be a long. The getter
	/// reads fieldList directly and needs it filled first.
	/// </summary>
	public long opt {
		get { return (long)fieldList[1]; }
		set { getFieldList[1] = value; }
	}
}
