/// <summary>
/// A role's result in a recorded game.
/// </summary>
public class StGameRecord:IRemoteStruct {
	/// <summary>
	/// Slots: roleId, diyPicId as int, nickname, rank, weight, devour, and cosDiyPicId as string.
	/// </summary>
	private object[] fieldList;
	/// <summary>
	/// Fills the seven slots in order through the setters; the first one creates the array.
	/// </summary>
	public StGameRecord(long roleId, int diyPicId, string nickname, int rank, int weight, int devour, string cosDiyPicId){
		this.roleId = roleId;
		this.diyPicId = diyPicId;
		this.nickname = nickname;
		this.rank = rank;
		this.weight = weight;
		this.devour = devour;
		this.cosDiyPicId = cosDiyPicId;
	}
	public StGameRecord(){
	}
	public void InitializeStruct() {
		// Slot types run long, int, string, int, int, int, string, stored as their names until
		// each field is set.
		fieldList = new object[7];
		fieldList[0]="long";
		fieldList[1]="int";
		fieldList[2]="string";
		fieldList[3]="int";
		fieldList[4]="int";
		fieldList[5]="int";
		fieldList[6]="string";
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
	/// <summary>
	/// An int picture id, kept apart from the string cosDiyPicId in slot 6.
	/// </summary>
	public int diyPicId {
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
	public int rank {
		get {
			return (int)fieldList[3];
		}
		set {
			getFieldList[3] = value;
		}
	}
	public int weight {
		get {
			return (int)fieldList[4];
		}
		set {
			getFieldList[4] = value;
		}
	}
	public int devour {
		get {
			return (int)fieldList[5];
		}
		set {
			getFieldList[5] = value;
		}
	}
	public string cosDiyPicId {
		// Casts the slot to string, so it returns null if null was set.
		get {
			return (string)fieldList[6];
		}
		set {
			getFieldList[6] = value;
		}
	}
}
