/// <summary>
/// A member of a battle group with its social type and leader state.
/// </summary>
public class StGroupRoleInfo:IRemoteStruct {
	/// <summary>
	/// Slot order: roleId, picId, nickname, lv, social, leaderState.
	/// </summary>
	private object[] fieldList;
	/// <summary>
	/// Sets the six fields in slot order; the setter for roleId builds the array through
	/// getFieldList.
	/// </summary>
	public StGroupRoleInfo(long roleId, int picId, string nickname, int lv, int social, int leaderState){
		this.roleId = roleId;
		this.picId = picId;
		this.nickname = nickname;
		this.lv = lv;
		this.social = social;
		this.leaderState = leaderState;
	}
	/// <summary>
	/// Used when the fields are set one by one; the array appears on the first set.
	/// </summary>
	public StGroupRoleInfo(){
	}
	public void InitializeStruct() {
		// Type names fill the slots until real values replace them; a getter for an unset int
		// field fails its cast.
		fieldList = new object[6];
		fieldList[0]="long";
		fieldList[1]="int";
		fieldList[2]="string";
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
			return (long)fieldList[0];
		}
		set {
			getFieldList[0] = value;
		}
	}
	public int picId {
		get {
			return (int)fieldList[1];
		}
		set {
			getFieldList[1] = value;
		}
	}
	public string nickname {
		get {
			return (string)fieldList[2];
		}
		set {
			getFieldList[2] = value;
		}
	}
	public int lv {
		get {
			return (int)fieldList[3];
		}
		set {
			getFieldList[3] = value;
		}
	}
	public int social {
		get {
			return (int)fieldList[4];
		}
		set {
			getFieldList[4] = value;
		}
	}
	public int leaderState {
		// Reads fieldList as is, so this needs a prior set on this instance.
		get {
			return (int)fieldList[5];
		}
		set {
			getFieldList[5] = value;
		}
	}
}
