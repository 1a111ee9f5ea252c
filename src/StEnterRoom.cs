/// <summary>
/// The room entry sent to the battle server; type is -1 to play or the watched role id.
/// </summary>
public class StEnterRoom:IRemoteStruct {
	private object[] fieldList;
	public StEnterRoom(){
	}
	public void InitializeStruct() {
		fieldList = new object[4];
		fieldList[0]="long";
		fieldList[1]="long";
		fieldList[2]="string";
		fieldList[3]="long";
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
		get {
			return (long)fieldList[0];
		}
		set {
			getFieldList[0] = value;
		}
	}
	public long roomId {
		get {
			return (long)fieldList[1];
		}
		set {
			getFieldList[1] = value;
		}
	}
	public string key {
		get {
			return (string)fieldList[2];
		}
		set {
			getFieldList[2] = value;
		}
	}
	public long type {
		get {
			return (long)fieldList[3];
		}
		set {
			getFieldList[3] = value;
		}
	}
}
