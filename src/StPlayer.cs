/// <summary>
/// A player in a battle room, as GS2CNewUserPush lists it.
/// </summary>
public class StPlayer:IRemoteStruct {
	/// <summary>
	/// Holds one slot per property, indexed 0 to 7 in constructor order. InitializeStruct first
	/// puts each slot's type name there as a string, and each setter then replaces that name with
	/// the value.
	/// </summary>
	private object[] fieldList;
	/// <summary>
	/// Every assignment goes through a setter, so the first one builds fieldList through
	/// getFieldList before writing slot 0.
	/// </summary>
	public StPlayer(long roleId, string nickname, string teamId, int equipId, int picId, string teamName, string addr, string country){
		this.roleId = roleId;
		this.nickname = nickname;
		this.teamId = teamId;
		this.equipId = equipId;
		this.picId = picId;
		this.teamName = teamName;
		this.addr = addr;
		this.country = country;
	}
	public StPlayer(){
	}
	public void InitializeStruct() {
		fieldList = new object[8];
		fieldList[0]="long";
		fieldList[1]="string";
		fieldList[2]="string";
		fieldList[3]="int";
		fieldList[4]="int";
		fieldList[5]="string";
		fieldList[6]="string";
		fieldList[7]="string";
	}
	/// <summary>
	/// Builds the slots on first use, so setters also work on an instance made with the
	/// parameterless constructor.
	/// </summary>
	public object[] getFieldList {
		get {
			if (fieldList == null) InitializeStruct();
			return fieldList;
		}
	}
	/// <summary>
	/// Returns null for any index; every slot type listed above is a number or a string.
	/// </summary>
	public IRemoteStruct CreateListValueST(int propIdx){
		return null;
	}
	/// <summary>
	/// Getters index fieldList without the lazy check, so read a property only after it has been
	/// set. Before that the array is null, or the slot still holds its type name string and the
	/// cast fails.
	/// </summary>
	public long roleId {
		get {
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
	public string teamId {
		get {
			return (string)fieldList[2];
		}
		set {
			getFieldList[2] = value;
		}
	}
	public int equipId {
		get {
			return (int)fieldList[3];
		}
		set {
			getFieldList[3] = value;
		}
	}
	public int picId {
		get {
			return (int)fieldList[4];
		}
		set {
			getFieldList[4] = value;
		}
	}
	public string teamName {
		get {
			return (string)fieldList[5];
		}
		set {
			getFieldList[5] = value;
		}
	}
	public string addr {
		get {
			return (string)fieldList[6];
		}
		set {
			getFieldList[6] = value;
		}
	}
	public string country {
		get {
			return (string)fieldList[7];
		}
		set {
			getFieldList[7] = value;
		}
	}
}
