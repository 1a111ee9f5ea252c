/// <summary>
/// A photo wall picture and its review state.
/// </summary>
public class StPhotoWall:IRemoteStruct {
	private object[] fieldList;
	/// <summary>
	/// The fileId setter builds the array, then state fills slot 1.
	/// </summary>
	public StPhotoWall(string fileId, int state){
		this.fileId = fileId;
		this.state = state;
	}
	public StPhotoWall(){
	}
	public void InitializeStruct() {
		// Until set, fileId reads back as the text "string" and state throws on its int cast.
		fieldList = new object[2];
		fieldList[0]="string";
		fieldList[1]="int";
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) InitializeStruct();
			return fieldList;
		}
	}
	public IRemoteStruct CreateListValueST(int propIdx){
		// Neither slot is a list, so null.
		return null;
	}
	public string fileId {
		get {
			return (string)fieldList[0];
		}
		set {
			getFieldList[0] = value;
		}
	}
	public int state {
		get {
			return (int)fieldList[1];
		}
		set {
			getFieldList[1] = value;
		}
	}
}
