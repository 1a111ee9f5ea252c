/*
 * Builds the move request, message 3001, carrying target x and y as ints; each field slot starts
 * as its type name and later holds the value.
 */
using System.Collections.Generic;

/// <summary>
/// Moves toward a point given in hundredths of world units; has no reply.
/// </summary>
public class C2GSMoveAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSMoveAsk(int toX, int toY){
		this.toX = toX;
		this.toY = toY;
	}
	public C2GSMoveAsk(){
	}
	public int msgId {
		get { return 3001; }
	}
	public void InitializeStruct() {
		// Slot order fixes the field order: index 0 is toX, index 1 is toY.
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
		return null;
	}
	public int toX {
		get { return (int)fieldList[0]; }
		// The setter goes through getFieldList, so the slots exist before the value replaces the
		// type name.
		set { getFieldList[0] = value; }
	}
	public int toY {
		get { return (int)fieldList[1]; }
		set { getFieldList[1] = value; }
	}
}
