/*
 * Builds message 603, which carries a target role id and a text content. They are held in slots 0
 * and 1 of an object array that getFieldList creates on first use. The slots hold type names until
 * the constructor or setters store values.
 */
using System.Collections.Generic;

/// <summary>
/// Sends a private chat message to a role; answered by GS2CSendPrivateChatBack.
/// </summary>
public class C2GSSendPrivateChatAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSSendPrivateChatAsk(long roleId, string content){
		this.roleId = roleId;
		this.content = content;
	}
	public C2GSSendPrivateChatAsk(){
	}
	public int msgId {
		get { return 603; }
	}
	public void InitializeStruct() {
		fieldList = new object[2];
		fieldList[0]="long";
		fieldList[1]="string";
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
	/// Getters read fieldList without creating it. Read roleId or content only after the
	/// constructor or a setter has stored a value there.
	/// </summary>
	public long roleId {
		get { return (long)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
	public string content {
		get { return (string)fieldList[1]; }
		set { getFieldList[1] = value; }
	}
}
