/// <summary>
/// A ball that came into view, with its owner.
/// </summary>
public class StNewBall:IRemoteStruct {
	/// <summary>
	/// Slots: id, roleId, then x, y and radius as shorts.
	/// </summary>
	private object[] fieldList;
	/// <summary>
	/// Fills all five slots through the setters; the first creates the array.
	/// </summary>
	public StNewBall(int id, long roleId, short x, short y, short radius){
		this.id = id;
		this.roleId = roleId;
		this.x = x;
		this.y = y;
		this.radius = radius;
	}
	public StNewBall(){
	}
	public void InitializeStruct() {
		// Type names fill the slots until set; a getter read before then fails its cast.
		fieldList = new object[5];
		fieldList[0]="int";
		fieldList[1]="long";
		fieldList[2]="short";
		fieldList[3]="short";
		fieldList[4]="short";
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
	public long roleId {
		get {
			return (long)fieldList[1];
		}
		set {
			getFieldList[1] = value;
		}
	}
	public short x {
		get {
			// The unbox needs a boxed short, so x, y and radius range from -32768 to 32767.
			return (short)fieldList[2];
		}
		set {
			getFieldList[2] = value;
		}
	}
	public short y {
		get {
			return (short)fieldList[3];
		}
		set {
			getFieldList[3] = value;
		}
	}
	public short radius {
		get {
			return (short)fieldList[4];
		}
		set {
			getFieldList[4] = value;
		}
	}
}
