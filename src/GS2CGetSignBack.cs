using System.Collections.Generic;

/// <summary>
/// The seven-day sign-in state of each day (-1 not reached, 0 claimable, 1 claimed) and whether first-time rewards apply (1).
/// </summary>
public class GS2CGetSignBack : IRemoteStruct {
	private object[] fieldList;
	public void InitializeStruct() {
		fieldList = new object[2];
		fieldList[0] = new List<int>();
		fieldList[1]="int";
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
	public List<int> signList {
		get { return (List<int>)getFieldList[0]; }
		set { getFieldList[0] = value; }
	}
	public int isFirst {
		get { return (int)fieldList[1]; }
		set { getFieldList[1] = value; }
	}
}
