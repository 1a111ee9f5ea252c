/// <summary>
/// An owned ball or equip with the days and count left (StRole.headPicId / equips).
/// </summary>
public class StItem:IRemoteStruct {
	/// <summary>
	/// Slots: id, day, num, all ints.
	/// </summary>
	private object[] fieldList;
	/// <summary>
	/// Stores id, day and num through the setters, which create the array on first use.
	/// </summary>
	public StItem(int id, int day, int num){
		this.id = id;
		this.day = day;
		this.num = num;
	}
	public StItem(){
	}
	public void InitializeStruct() {
		// Three "int" name placeholders; each getter cast fails until its setter replaces one.
		fieldList = new object[3];
		fieldList[0]="int";
		fieldList[1]="int";
		fieldList[2]="int";
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) InitializeStruct();
			return fieldList;
		}
	}
	/// <summary>
	/// Null for any index: no slot is a list.
	/// </summary>
	public IRemoteStruct CreateListValueST(int propIdx){
		return null;
	}
	public int id {
		get {
			return (int)fieldList[0];
		}
		set {
			getFieldList[0] = value;
		}
	}
	public int day {
		get {
			return (int)fieldList[1];
		}
		set {
			getFieldList[1] = value;
		}
	}
	public int num {
		get {
			return (int)fieldList[2];
		}
		set {
			getFieldList[2] = value;
		}
	}
}
