/*
 * Builds message 204, which carries a role id and a follow state. Each value lives in one slot of
 * a lazily created object array that getFieldList exposes. A slot holds its type name until the
 * constructor or a setter stores a real value.
 */
using System.Collections.Generic;

/// <summary>
/// Follows (state 1) or unfollows (state 0) a role; answered by GS2CGuanzhuBack.
/// </summary>
public class C2GSGuanzhuAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSGuanzhuAsk(long roleId, int state){
		this.roleId = roleId;
		this.state = state;
	}
	public C2GSGuanzhuAsk(){
	}
	public int msgId {
		get { return 204; }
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
	/// <summary>
	/// The getter casts fieldList directly. Before any setter runs, fieldList is null; after
	/// InitializeStruct alone, the slot still holds the string "long". So set a value before
	/// reading it.
	/// </summary>
	public long roleId {
		get { return (long)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
	public int state {
		get { return (int)fieldList[1]; }
		set { getFieldList[1] = value; }
	}
}
