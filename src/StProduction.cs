/// <summary>
/// A store product with its id on each payment channel; rmb is a string.
/// </summary>
public class StProduction:IRemoteStruct {
	/// <summary>
	/// Seven slots in constructor order: six strings, then picId as an int. rmb sits at slot 5 as a
	/// string, like the channel ids.
	/// </summary>
	private object[] fieldList;
	/// <summary>
	/// Each assignment runs a setter, which builds fieldList on the first one.
	/// </summary>
	public StProduction(string appleId, string wpId, string alipayId, string title, string desc, string rmb, int picId){
		this.appleId = appleId;
		this.wpId = wpId;
		this.alipayId = alipayId;
		this.title = title;
		this.desc = desc;
		this.rmb = rmb;
		this.picId = picId;
	}
	public StProduction(){
	}
	public void InitializeStruct() {
		fieldList = new object[7];
		fieldList[0]="string";
		fieldList[1]="string";
		fieldList[2]="string";
		fieldList[3]="string";
		fieldList[4]="string";
		fieldList[5]="string";
		fieldList[6]="int";
	}
	/// <summary>
	/// Lazily builds the slots so every setter can write into them, whichever constructor was used.
	/// </summary>
	public object[] getFieldList {
		get {
			if (fieldList == null) InitializeStruct();
			return fieldList;
		}
	}
	/// <summary>
	/// Returns null for any index.
	/// </summary>
	public IRemoteStruct CreateListValueST(int propIdx){
		return null;
	}
	/// <summary>
	/// Getters index fieldList directly, so read a property only after it has been set. Before that
	/// the array is null, or the slot holds its type name string and the cast fails.
	/// </summary>
	public string appleId {
		get {
			return (string)fieldList[0];
		}
		set {
			getFieldList[0] = value;
		}
	}
	public string wpId {
		get {
			return (string)fieldList[1];
		}
		set {
			getFieldList[1] = value;
		}
	}
	public string alipayId {
		get {
			return (string)fieldList[2];
		}
		set {
			getFieldList[2] = value;
		}
	}
	public string title {
		get {
			return (string)fieldList[3];
		}
		set {
			getFieldList[3] = value;
		}
	}
	public string desc {
		get {
			return (string)fieldList[4];
		}
		set {
			getFieldList[4] = value;
		}
	}
	public string rmb {
		get {
			return (string)fieldList[5];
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
