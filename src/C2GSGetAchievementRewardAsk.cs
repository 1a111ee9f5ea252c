/*
 * Claims one achievement's reward by sending its int id as message 702, stored in slot 0 of an
 * object array that is built when first needed.
 */
using System.Collections.Generic;

/// <summary>
/// Claims the reward of one achievement; answered by GS2CGetAchievementRewardBack.
/// </summary>
public class C2GSGetAchievementRewardAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSGetAchievementRewardAsk(int id){
		this.id = id;
	}
	public C2GSGetAchievementRewardAsk(){
	}
	public int msgId {
		get { return 702; }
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
		// Requires id to be set first, as it reads fieldList without building it.
		get { return (int)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}
