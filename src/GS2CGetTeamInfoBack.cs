/*
 * Describes the team in six slots: a long at 0, a string at 1, ints at 2 to 4, and a list of
 * StTeamInfo members at 5. Each property maps to one index.
 */
using System.Collections.Generic;

/// <summary>
/// Carries the own team: captain, rank, size and members.
/// </summary>
public class GS2CGetTeamInfoBack : IRemoteStruct {
	private object[] fieldList;
	public void InitializeStruct() {
		fieldList = new object[6];
		// Scalar slots start as type-name strings. roleId, leaderName, rank, num and numMax read
		// fieldList directly and need real values stored first.
		fieldList[0]="long";
		fieldList[1]="string";
		fieldList[2]="int";
		fieldList[3]="int";
		fieldList[4]="int";
		fieldList[5] = new List<StTeamInfo>();
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) InitializeStruct();
			return fieldList;
		}
	}
	/// <summary>
	/// The member list is at index 5, so only that index gets a new StTeamInfo. The scalar slots
	/// return null.
	/// </summary>
	public IRemoteStruct CreateListValueST(int propIdx){
		if (propIdx == 5) return new StTeamInfo();
		return null;
	}
	public long roleId {
		get { return (long)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
	public string leaderName {
		get { return (string)fieldList[1]; }
		set { getFieldList[1] = value; }
	}
	public int rank {
		get { return (int)fieldList[2]; }
		set { getFieldList[2] = value; }
	}
	public int num {
		get { return (int)fieldList[3]; }
		set { getFieldList[3] = value; }
	}
	public int numMax {
		get { return (int)fieldList[4]; }
		set { getFieldList[4] = value; }
	}
	public List<StTeamInfo> teamInfo {
		get { return (List<StTeamInfo>)getFieldList[5]; }
		set { getFieldList[5] = value; }
	}
}
