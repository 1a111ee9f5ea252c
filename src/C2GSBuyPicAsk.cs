/*
 * Request message 301 holding a single int slot for the picture id. The id is set through the
 * constructor or the setter, which creates the slot array on first use.
 */
using System.Collections.Generic;

/// <summary>
/// Buys a ball or character by id; answered by GS2CBuyPicBack.
/// </summary>
public class C2GSBuyPicAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSBuyPicAsk(int picId){
		this.picId = picId;
	}
	public C2GSBuyPicAsk(){
	}
	public int msgId {
		get { return 301; }
	}
	public void InitializeStruct() {
		fieldList = new object[1];
		fieldList[0]="int";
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
	public int picId {
		get { return (int)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}
