/*
 * Carries one new nickname to the server as message 37, stored in a one-slot object array that is
 * built on first use.
 */
using System.Collections.Generic;

/// <summary>
/// Renames the player; answered by GS2CChangeNickNameBack.
/// </summary>
public class C2GSChangeNickNameAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSChangeNickNameAsk(string nickname){
		this.nickname = nickname;
	}
	public C2GSChangeNickNameAsk(){
	}
	public int msgId {
		get { return 37; }
	}
	public void InitializeStruct() {
		fieldList = new object[1];
		fieldList[0]="string";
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
	public string nickname {
		// Reads the array without building it, so nickname must be set before it is read.
		get { return (string)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}
