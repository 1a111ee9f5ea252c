/*
 * Sends a like or unlike as message 1802, with the target role's long id in slot 0 and the int
 * state in slot 1 of a lazily created array.
 */
using System.Collections.Generic;

/// <summary>
/// Likes (state 1) or unlikes a player; answered by GS2CDianzanBack.
/// </summary>
public class C2GSDianzanAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSDianzanAsk(long roleId, int state){
		this.roleId = roleId;
		this.state = state;
	}
	public C2GSDianzanAsk(){
	}
	public int msgId {
		get { return 1802; }
	}
	public void InitializeStruct() {
		fieldList = new object[2];
		fieldList[0]="long";
		fieldList[1]="int";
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
	public int state {
		// Set state before reading it; the getter casts slot 1 directly.
		get { return (int)fieldList[1]; }
		set { getFieldList[1] = value; }
	}
}
