/*
 * Builds the achievement-list request, msg 701, which carries no slots; its frame is 8 bytes,
 * msgId then a body length of 0.
 */
using System.Collections.Generic;

/// <summary>
/// Asks for the player's achievements; answered by GS2CGetAchievementBack.
/// </summary>
public class C2GSGetAchievementAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSGetAchievementAsk(){
	}
	public int msgId {
		get { return 701; }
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
