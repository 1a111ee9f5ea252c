/// <summary>
/// A friend, fan or searched role with its room and online state.
/// </summary>
public class StFriend:IRemoteStruct {
	/// <summary>
	/// Values of roleId, nickname, roomType, state, lv and picId, in that slot order.
	/// </summary>
	private object[] fieldList;
	/// <summary>
	/// Setting roleId first creates the array, via getFieldList, for all six values.
	/// </summary>
	public StFriend(long roleId, string nickname, int roomType, int state, int lv, int picId){
		this.roleId = roleId;
		this.nickname = nickname;
		this.roomType = roomType;
		this.state = state;
		this.lv = lv;
		this.picId = picId;
	}
	/// <summary>
	/// Builds nothing; fieldList stays null until a setter runs.
	/// </summary>
	public StFriend(){
	}
	public void InitializeStruct() {
		// Six slots seeded with type names; each getter casts its slot, so it fails until the
		// field gets a real value.
		fieldList = new object[6];
		fieldList[0]="long";
		fieldList[1]="string";
		fieldList[2]="int";
		fieldList[3]="int";
		fieldList[4]="int";
		fieldList[5]="int";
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
			// Unlike the setters, getters do not call getFieldList.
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
	public int picId {
		get {
			return (int)fieldList[5];
		}
		set {
			getFieldList[5] = value;
		}
	}
}
