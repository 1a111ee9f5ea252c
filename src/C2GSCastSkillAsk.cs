/*
 * Request message 106 with an empty slot array, so WriteStruct writes nothing and the eight-byte
 * frame holds only the message id and a zero length.
 */
using System.Collections.Generic;

/// <summary>
/// Casts the skill; answered by GS2CCastSkillBack.
/// </summary>
public class C2GSCastSkillAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSCastSkillAsk(){
	}
	public int msgId {
		get { return 106; }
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
