/*
 * Requests the attachment of the mail whose long id fills slot 0, sent as message 1703 in a lazily
 * made one-slot array.
 */
using System.Collections.Generic;

/// <summary>
/// Takes the attachment of a mail; answered by GS2CGetAttachmentBack.
/// </summary>
public class C2GSGetAttachmentAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSGetAttachmentAsk(long id){
		this.id = id;
	}
	public C2GSGetAttachmentAsk(){
	}
	public int msgId {
		get { return 1703; }
	}
	public void InitializeStruct() {
		fieldList = new object[1];
		// The "long" marker stays until id is assigned; only then does slot 0 hold a boxed long.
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
	public long id {
		get { return (long)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}
