using System.Collections.Generic;

/// <summary>
/// Pushes a change of the own team state (0 no team, 1 in a team).
/// </summary>
public class GS2CPushTeamMessageResult : IRemoteStruct {
	private object[] fieldList;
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
	public int result {
		get { return (int)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}
