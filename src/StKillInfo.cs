/// <summary>
/// A kill feed entry: text id, hunter and victim.
/// </summary>
public class StKillInfo:IRemoteStruct {
	/// <summary>
	/// Slot 0 holds infoId as int, slots 1 and 2 the hunter and victim as long.
	/// </summary>
	private object[] fieldList;
	public StKillInfo(int infoId, long huntId, long deadId){
		this.infoId = infoId;
		this.huntId = huntId;
		this.deadId = deadId;
	}
	public StKillInfo(){
	}
	public void InitializeStruct() {
		// Seeded with type names; each getter needs its field set first.
		fieldList = new object[3];
		fieldList[0]="int";
		fieldList[1]="long";
		fieldList[2]="long";
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) InitializeStruct();
			return fieldList;
		}
	}
	/// <summary>
	/// No struct lists here, so null for any index.
	/// </summary>
	public IRemoteStruct CreateListValueST(int propIdx){
		return null;
	}
	public int infoId {
		get {
			return (int)fieldList[0];
		}
		set {
			getFieldList[0] = value;
		}
	}
	public long huntId {
		get {
			// Unboxing needs a boxed long, which the long setter always stores.
			return (long)fieldList[1];
		}
		set {
			getFieldList[1] = value;
		}
	}
	public long deadId {
		get {
			return (long)fieldList[2];
		}
		set {
			getFieldList[2] = value;
		}
	}
}
