/// <summary>
/// An enemy role with the times it ate the player.
/// </summary>
public class StChouren:IRemoteStruct {
	/// <summary>
	/// Field values in property order, roleId through picId.
	/// </summary>
	private object[] fieldList;
	/// <summary>
	/// Each assignment goes through a setter, so the array is built before the first value lands.
	/// </summary>
	public StChouren(long roleId, string nickname, int roomType, int state, int lv, int count, int picId){
		this.roleId = roleId;
		this.nickname = nickname;
		this.roomType = roomType;
		this.state = state;
		this.lv = lv;
		this.count = count;
		this.picId = picId;
	}
	public StChouren(){
	}
	/// <summary>
	/// Fills every slot with its type's name; a getter read before its field is set finds that
	/// string and its cast throws.
	/// </summary>
	public void InitializeStruct() {
		fieldList = new object[7];
		fieldList[0]="long";
		fieldList[1]="string";
		fieldList[2]="int";
		fieldList[3]="int";
		fieldList[4]="int";
		fieldList[5]="int";
		fieldList[6]="int";
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) InitializeStruct();
			return fieldList;
		}
	}
	/// <summary>
	/// No slot holds a list of structs, so any index gives null.
	/// </summary>
	public IRemoteStruct CreateListValueST(int propIdx){
		return null;
	}
	public long roleId {
		get {
			// Reads the array without building it, so it throws on an instance where nothing has
			// been set.
			return (long)fieldList[0];
		}
		set {
			getFieldList[0] = value;
		}
	}
	public string nickname {
		get {
			return (string)fieldList[1];
		}
		set {
			getFieldList[1] = value;
		}
	}
	public int roomType {
		get {
			return (int)fieldList[2];
		}
		set {
			getFieldList[2] = value;
		}
	}
	public int state {
		get {
			return (int)fieldList[3];
		}
		set {
			getFieldList[3] = value;
		}
	}
	public int lv {
		get {
			return (int)fieldList[4];
		}
		set {
			getFieldList[4] = value;
		}
	}
	public int count {
		get {
			return (int)fieldList[5];
		}
		set {
			getFieldList[5] = value;
		}
	}
	public int picId {
		get {
			return (int)fieldList[6];
		}
		set {
			getFieldList[6] = value;
		}
	}
}
