/*
 * Builds message 103. It carries no fields: its array is empty and CreateListValueST returns null,
 * so only the message id matters.
 */
using System.Collections.Generic;

/// <summary>
/// Splits the balls; answered by GS2CSplitBack.
/// </summary>
public class C2GSSplitAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSSplitAsk(){
	}
	public int msgId {
		get { return 103; }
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
