/// <summary>
/// A reward of a box or mail attachment: type, id and count.
/// </summary>
public class StMagicBoxInfo:IRemoteStruct {
	/// <summary>
	/// Slots: type, id, num, all ints.
	/// </summary>
	private object[] fieldList;
	/// <summary>
	/// Sets type, id and num in slot order; the first setter builds the array.
	/// </summary>
	public StMagicBoxInfo(int type, int id, int num){
		this.type = type;
		this.id = id;
		this.num = num;
	}
	public StMagicBoxInfo(){
	}
	public void InitializeStruct() {
		// Each slot holds the name "int" until its setter runs; a read before that fails the cast.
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
	/// No slot is a struct list, so null comes back.
	/// </summary>
	public IRemoteStruct CreateListValueST(int propIdx){
		return null;
	}
	public int type {
		get {
			return (int)fieldList[0];
		}
		set {
			getFieldList[0] = value;
		}
	}
	public int id {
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
