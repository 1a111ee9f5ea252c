/*
 * Holds a single slot, an initially empty List<StPlayer> that decoding fills; CreateListValueST(0)
 * supplies each fresh StPlayer.
 */
using System.Collections.Generic;

/// <summary>
/// Pushes the players that joined the battle.
/// </summary>
public class GS2CNewUserPush : IRemoteStruct {
	private object[] fieldList;
	public void InitializeStruct() {
		fieldList = new object[1];
		fieldList[0] = new List<StPlayer>();
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) InitializeStruct();
			return fieldList;
		}
	}
	public IRemoteStruct CreateListValueST(int propIdx){
		if (propIdx == 0) return new StPlayer();
		return null;
	}
	public List<StPlayer> players {
		// Goes through getFieldList, so reading before InitializeStruct still returns the empty
		// list rather than failing.
		get { return (List<StPlayer>)getFieldList[0]; }
		set { getFieldList[0] = value; }
	}
}
