/*
 * Holds the battle-end message in an eight-slot object array, and each property reads and writes
 * one fixed slot. InitializeStruct fills the struct and list slots with empty instances, and fills
 * the scalar slots with a type-name string. getFieldList builds the array the first time it is
 * used. CreateListValueST makes a new element only for the struct list at slot 4.
 */
using System.Collections.Generic;

/// <summary>
/// Ends the battle: own result and the ranking with each role's sex, team name and picture.
/// </summary>
public class GS2CGameEnd : IRemoteStruct {
	private object[] fieldList;
	public void InitializeStruct() {
		fieldList = new object[8];
		fieldList[0] = new StBattleEndInfo();
		// Slots 1 to 3 hold the text "int" or "string" until real values are stored. The my,
		// myteamname and cosDiyPicId getters read fieldList directly, so those values must be set
		// before they are read.
		fieldList[1]="int";
		fieldList[2]="string";
		fieldList[3]="string";
		fieldList[4] = new List<StBattleEndInfo>();
		fieldList[5] = new List<string>();
		fieldList[6] = new List<int>();
		fieldList[7] = new List<string>();
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) InitializeStruct();
			return fieldList;
		}
	}
	public IRemoteStruct CreateListValueST(int propIdx){
		if (propIdx == 4) return new StBattleEndInfo();
		return null;
	}
	public StBattleEndInfo roleRank {
		get { return (StBattleEndInfo)getFieldList[0]; }
		set { getFieldList[0] = value; }
	}
	public int my {
		get { return (int)fieldList[1]; }
		set { getFieldList[1] = value; }
	}
	public string myteamname {
		get { return (string)fieldList[2]; }
		set { getFieldList[2] = value; }
	}
	public string cosDiyPicId {
		get { return (string)fieldList[3]; }
		set { getFieldList[3] = value; }
	}
	public List<StBattleEndInfo> ranks {
		get { return (List<StBattleEndInfo>)getFieldList[4]; }
		set { getFieldList[4] = value; }
	}
	public List<string> teamname {
		get { return (List<string>)getFieldList[5]; }
		set { getFieldList[5] = value; }
	}
	public List<int> sex {
		get { return (List<int>)getFieldList[6]; }
		set { getFieldList[6] = value; }
	}
	public List<string> cosDiyPicList {
		get { return (List<string>)getFieldList[7]; }
		set { getFieldList[7] = value; }
	}
}
