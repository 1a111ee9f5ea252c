/*
 * Wraps the joinable teams as a list of StTeam in slot 0 of a one-slot array. CreateListValueST
 * returns a new StTeam for index 0 only.
 */
using System.Collections.Generic;

/// <summary>
/// Carries the teams one can join.
/// </summary>
public class GS2CGetTeamListBack : IRemoteStruct {
	private object[] fieldList;
	public void InitializeStruct() {
		fieldList = new object[1];
		fieldList[0] = new List<StTeam>();
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) InitializeStruct();
			return fieldList;
		}
	}
	public IRemoteStruct CreateListValueST(int propIdx){
		if (propIdx == 0) return new StTeam();
		return null;
	}
	public List<StTeam> teamList {
		get { return (List<StTeam>)getFieldList[0]; }
		set { getFieldList[0] = value; }
	}
}
