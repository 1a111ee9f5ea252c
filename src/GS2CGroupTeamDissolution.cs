using System.Collections.Generic;

/// <summary>
/// Pushes that the battle group was dissolved.
/// </summary>
public class GS2CGroupTeamDissolution : IRemoteStruct {
	private object[] fieldList;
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
