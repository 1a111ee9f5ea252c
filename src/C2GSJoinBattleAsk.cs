/*
 * Builds message 13 with the role id whose battle to join. The id is held in slot 0 of an object
 * array that getFieldList creates on first use.
 */
using System.Collections.Generic;

/// <summary>
/// Joins the battle of a role; answered by GS2CJoinBattleBack.
/// </summary>
public class C2GSJoinBattleAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSJoinBattleAsk(long roleId){
		this.roleId = roleId;
	}
	public C2GSJoinBattleAsk(){
	}
	public int msgId {
		get { return 13; }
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
	/// The setter goes through getFieldList and creates the array. The getter does not, so a value
	/// must be stored before it is read.
	/// </summary>
	public long roleId {
		get { return (long)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}
