/*
 * Deletes several mails at once: message 1704 carries a list of long ids in slot 0, which starts
 * as an empty list.
 */
using System.Collections.Generic;

/// <summary>
/// Deletes mails by id; answered by GS2CDeleteMailBack.
/// </summary>
public class C2GSDeleteMailAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSDeleteMailAsk(List<long> ids){
		this.ids = ids;
	}
	public C2GSDeleteMailAsk(){
	}
	public int msgId {
		get { return 1704; }
	}
	public void InitializeStruct() {
		fieldList = new object[1];
		fieldList[0] = new List<long>();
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
	public List<long> ids {
		// Unlike the scalar getters in these messages, this one goes through getFieldList, so a
		// fresh instance returns the empty list made by InitializeStruct.
		get { return (List<long>)getFieldList[0]; }
		set { getFieldList[0] = value; }
	}
}
