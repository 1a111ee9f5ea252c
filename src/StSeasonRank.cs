/// <summary>
/// Holds one season ranking row of eleven values in an object array, indexed in constructor order
/// from roleId at 0 to sex at 10, with nickname and cosDiyPicId in the string slots. The array
/// appears on the first setter call through getFieldList, and getters unbox it with no null or type
/// check.
/// </summary>
public class StSeasonRank : IRemoteStruct
{
	private object[] fieldList;

	public StSeasonRank(long roleId, int rank, string nickname, int count, int roomType, int state, int diyPicId, string cosDiyPicId, int score, int title, int sex)
	{
		this.roleId = roleId;
		this.rank = rank;
		this.nickname = nickname;
		this.count = count;
		this.roomType = roomType;
		this.state = state;
		this.diyPicId = diyPicId;
		this.cosDiyPicId = cosDiyPicId;
		this.score = score;
		this.title = title;
		this.sex = sex;
	}

	public StSeasonRank()
	{
	}

	public void InitializeStruct()
	{
		// Slots are seeded with type names. Reading an int slot before it is set throws
		// InvalidCastException, while a string getter such as nickname returns the text "string"
		// until its value is set.
		fieldList = new object[11];
		fieldList[0] = "long";
		fieldList[1] = "int";
		fieldList[2] = "string";
		fieldList[3] = "int";
		fieldList[4] = "int";
		fieldList[5] = "int";
		fieldList[6] = "int";
		fieldList[7] = "string";
		fieldList[8] = "int";
		fieldList[9] = "int";
		fieldList[10] = "int";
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
	/// No slot is list-valued, so every index yields null.
	/// </summary>
	public IRemoteStruct CreateListValueST(int propIdx)
	{
		switch (propIdx)
		{
		}
		return null;
	}

	public long roleId
	{
		get
		{
			return (long)fieldList[0];
		}
		set
		{
			getFieldList[0] = value;
		}
	}

	public int rank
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

	public string nickname
	{
		get
		{
			return (string)fieldList[2];
		}
		set
		{
			getFieldList[2] = value;
		}
	}

	public int count
	{
		get
		{
			return (int)fieldList[3];
		}
		set
		{
			getFieldList[3] = value;
		}
	}

	public int roomType
	{
		get
		{
			return (int)fieldList[4];
		}
		set
		{
			getFieldList[4] = value;
		}
	}

	public int state
	{
		get
		{
			return (int)fieldList[5];
		}
		set
		{
			getFieldList[5] = value;
		}
	}

	public int diyPicId
	{
		get
		{
			return (int)fieldList[6];
		}
		set
		{
			getFieldList[6] = value;
		}
	}

	public string cosDiyPicId
	{
		get
		{
			return (string)fieldList[7];
		}
		set
		{
			getFieldList[7] = value;
		}
	}

	/// <summary>
	/// score is at slot 8 and title at 9. Adding a field means changing the array size, the seeding
	/// in InitializeStruct and the indexes together.
	/// </summary>
	public int score
	{
		get
		{
			return (int)fieldList[8];
		}
		set
		{
			getFieldList[8] = value;
		}
	}

	public int title
	{
		get
		{
			return (int)fieldList[9];
		}
		set
		{
			getFieldList[9] = value;
		}
	}

	public int sex
	{
		get
		{
			return (int)fieldList[10];
		}
		set
		{
			getFieldList[10] = value;
		}
	}
}
