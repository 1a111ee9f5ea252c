using System.Collections.Generic;

/// <summary>
/// Asks for the season ranking; answered by GS2CGetSeasonRankBack.
/// </summary>
public class C2GSGetSeasonRankAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSGetSeasonRankAsk(){
	}
	public int msgId {
		get { return 2002; }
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
