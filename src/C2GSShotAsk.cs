/*
 * Builds message 104. It carries no fields: its array is empty and CreateListValueST returns null,
 * so only the message id matters.
 */
using System.Collections.Generic;

/// <summary>
/// Shoots out mass; answered by GS2CShotBack.
/// </summary>
public class C2GSShotAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSShotAsk(){
	}
	public int msgId {
		get { return 104; }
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
