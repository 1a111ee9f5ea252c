/*
 * Builds message 998 from three strings held in a lazily created object array: receipt,
 * transaction id and channel, in slots 0 to 2. getFieldList creates the array on first use. Each
 * slot holds the name "string" until the constructor or a setter fills it.
 */
using System.Collections.Generic;

/// <summary>
/// Sends a store receipt with its transaction id and channel ("wp"/"apple") for verification; answered by GS2CIAPVerifyOrderBack.
/// </summary>
public class C2GSIAPVerifyOrderAsk : IRemoteSender {
	private object[] fieldList;
	public C2GSIAPVerifyOrderAsk(string receipt, string transactionId, string channel){
		this.receipt = receipt;
		this.transactionId = transactionId;
		this.channel = channel;
	}
	public C2GSIAPVerifyOrderAsk(){
	}
	public int msgId {
		get { return 998; }
	}
	/// <summary>
	/// Calling this again replaces the whole array, dropping any receipt, transaction id or channel
	/// already set.
	/// </summary>
	public void InitializeStruct() {
		fieldList = new object[3];
		fieldList[0]="string";
		fieldList[1]="string";
		fieldList[2]="string";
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
	/// <summary>
	/// Setters go through getFieldList, so the first one creates the array. Getters read fieldList
	/// directly and need the array to exist already.
	/// </summary>
	public string receipt {
		get { return (string)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
	public string transactionId {
		get { return (string)fieldList[1]; }
		set { getFieldList[1] = value; }
	}
	public string channel {
		get { return (string)fieldList[2]; }
		set { getFieldList[2] = value; }
	}
}
