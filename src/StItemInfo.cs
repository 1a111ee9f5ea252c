/// <summary>
/// An item in the bag and its count.
/// </summary>
public class StItemInfo:IRemoteStruct {
	private object[] fieldList;
	/// <summary>
	/// The id setter builds the array, then num fills slot 1.
	/// </summary>
	public StItemInfo(int id, int num){
		this.id = id;
		this.num = num;
	}
	public StItemInfo(){
	}
	public void InitializeStruct() {
		// Both slots start as the name "int"; reading either before it is set throws on the cast.
		fieldList = new object[2];
		fieldList[0]="int";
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
	public int id {
		// Reads fieldList directly, without building it.
		get {
			return (int)fieldList[0];
		}
		set {
			getFieldList[0] = value;
		}
	}
	public int num {
		get {
			return (int)fieldList[1];
		}
		set {
			getFieldList[1] = value;
		}
	}
}
