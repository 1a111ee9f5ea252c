/// <summary>
/// A food dot at a position.
/// </summary>
public class StFood:IRemoteStruct {
	/// <summary>
	/// Slot 0 is the id, slots 1 and 2 the coordinates.
	/// </summary>
	private object[] fieldList;
	public StFood(int id, short x, short y){
		this.id = id;
		this.x = x;
		this.y = y;
	}
	public StFood(){
	}
	public void InitializeStruct() {
		// Each slot first holds its type name, replaced when the matching setter runs.
		fieldList = new object[3];
		fieldList[0]="int";
		fieldList[1]="short";
		fieldList[2]="short";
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
		get {
			return (int)fieldList[0];
		}
		set {
			getFieldList[0] = value;
		}
	}
	public short x {
		get {
			// Unboxing needs a boxed short, so this slot must be filled through the short setter.
			return (short)fieldList[1];
		}
		set {
			getFieldList[1] = value;
		}
	}
	public short y {
		get {
			return (short)fieldList[2];
		}
		set {
			getFieldList[2] = value;
		}
	}
}
