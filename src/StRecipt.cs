/// <summary>
/// Holds state and id as strings and rmb as an int in an object array that getFieldList creates on
/// the first write; a parameterless instance keeps the array null until then.
/// </summary>
public class StRecipt : IRemoteStruct
{
	private object[] fieldList;

	public StRecipt(string state, string id, int rmb)
	{
		this.state = state;
		this.id = id;
		this.rmb = rmb;
	}

	public StRecipt()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[3];
		fieldList[0] = "string";
		fieldList[1] = "string";
		fieldList[2] = "int";
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
			{
				InitializeStruct();
			}
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		switch (propIdx)
		{
		}
		return null;
	}

	public string state
	{
		get
		{
			return (string)fieldList[0];
		}
		set
		{
			getFieldList[0] = value;
		}
	}

	/// <summary>
	/// Before it is set, this getter does not throw: it returns the placeholder text "string".
	/// </summary>
	public string id
	{
		get
		{
			return (string)fieldList[1];
		}
		set
		{
			getFieldList[1] = value;
		}
	}

	public int rmb
	{
		get
		{
			return (int)fieldList[2];
		}
		set
		{
			getFieldList[2] = value;
		}
	}
}
