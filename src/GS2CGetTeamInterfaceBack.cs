/*
 * Holds one StTeamInterface object in slot 0, created empty on first access. It is not a list, so
 * CreateListValueST returns null for every index.
 */
using System.Collections.Generic;

/// <summary>
/// Carries the own team's overview.
/// </summary>
public class GS2CGetTeamInterfaceBack : IRemoteStruct {
	private object[] fieldList;
	public void InitializeStruct() {
		fieldList = new object[1];
		fieldList[0] = new StTeamInterface();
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
	public StTeamInterface teamInterface {
		get { return (StTeamInterface)getFieldList[0]; }
		set { getFieldList[0] = value; }
	}
}
