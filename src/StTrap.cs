/// <summary>
/// Holds a trap's int id and three short values, x, y and radius, at slots 0 to 3 of a lazily built
/// object array.
/// </summary>
public class StTrap : IRemoteStruct
{
	private object[] fieldList;

	public StTrap(int id, short x, short y, short radius)
	{
		this.id = id;
		this.x = x;
		this.y = y;
		this.radius = radius;
	}

	public StTrap()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[4];
		fieldList[0] = "int";
		fieldList[1] = "short";
		fieldList[2] = "short";
		fieldList[3] = "short";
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

	/// <summary>
	/// The getter unboxes to short, which needs a boxed short: getFieldList[1] = 10 stores an int
	/// and makes this getter throw, while (short)10 works.
	/// </summary>
	public short x
	{
		get
		{
			return (short)fieldList[1];
		}
		set
		{
			getFieldList[1] = value;
		}
	}

	public short y
	{
		get
		{
			return (short)fieldList[2];
		}
		set
		{
			getFieldList[2] = value;
		}
	}

	public short radius
	{
		get
		{
			return (short)fieldList[3];
		}
		set
		{
			getFieldList[3] = value;
		}
	}
}
