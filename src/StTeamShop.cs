/// <summary>
/// Stores three ints, id, type and price, at slots 0 to 2 of an object array that getFieldList
/// creates when the first setter runs; the getters assume the array already exists.
/// </summary>
public class StTeamShop : IRemoteStruct
{
	private object[] fieldList;

	public StTeamShop(int id, int type, int price)
	{
		this.id = id;
		this.type = type;
		this.price = price;
	}

	public StTeamShop()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[3];
		fieldList[0] = "int";
		fieldList[1] = "int";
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

	/// <summary>
	/// Returns null for any index, because no slot holds a list.
	/// </summary>
	public IRemoteStruct CreateListValueST(int propIdx)
	{
		switch (propIdx)
		{
		}
		return null;
	}

	public int id
	{
		get
		{
			return (int)fieldList[0];
		}
		set
		{
			getFieldList[0] = value;
		}
	}

	public int type
	{
		get
		{
			return (int)fieldList[1];
		}
		set
		{
			getFieldList[1] = value;
		}
	}

	public int price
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
