/// <summary>
/// A team's total size in a team battle.
/// </summary>
public class StGameRankInfo:IRemoteStruct {
	private object[] fieldList;
	/// <summary>
	/// Sets id then size; either setter would build the two-slot array first.
	/// </summary>
	public StGameRankInfo(int id, int size){
		this.id = id;
		this.size = size;
	}
	public StGameRankInfo(){
	}
	public void InitializeStruct() {
		// Both slots start as the string "int" until set, and reading them then throws on the
		// cast.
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
		// Neither slot is a struct list, so null for every index.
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
	public int size {
		get {
			return (int)fieldList[1];
		}
		set {
			getFieldList[1] = value;
		}
	}
}
