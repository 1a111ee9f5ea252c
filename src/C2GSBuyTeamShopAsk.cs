/*
 * Request message 803 with one int slot for the team shop item id; the empty constructor leaves it
 * unset, which encodes as 0. Like the other senders, it is framed with its message id and body
 * length before sending.
 */
using System.Collections.Generic;

/// <summary>
/// Buys a team shop item by id; answered by GS2CBuyTeamShopBack.
/// </summary>
public class C2GSBuyTeamShopAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSBuyTeamShopAsk(int id){
		this.id = id;
	}
	public C2GSBuyTeamShopAsk(){
	}
	public int msgId {
		get { return 803; }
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
	public int id {
		get { return (int)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}
