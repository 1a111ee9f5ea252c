using System.Collections.Generic;

/// <summary>
/// Carries the room to watch: watched role id, room id and the battle server's IP address and port.
/// </summary>
public class GS2CWatchGame : IRemoteStruct {
	private object[] fieldList;
	public void InitializeStruct() {
		fieldList = new object[4];
		fieldList[0]="long";
		fieldList[1]="long";
		fieldList[2]="string";
		fieldList[3]="int";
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
	public long roleId {
		get { return (long)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
	public long roomId {
		get { return (long)fieldList[1]; }
		set { getFieldList[1] = value; }
	}
	public string ip {
		get { return (string)fieldList[2]; }
		set { getFieldList[2] = value; }
	}
	public int port {
		get { return (int)fieldList[3]; }
		set { getFieldList[3] = value; }
	}
}
