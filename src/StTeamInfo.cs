/// <summary>
/// Holds five values for one team member, roleId as a long, nickname as a string and three ints, in
/// an object array that the first setter creates through getFieldList.
/// </summary>
public class StTeamInfo : IRemoteStruct
{
	private object[] fieldList;

	public StTeamInfo(long roleId, string nickname, int lv, int state, int online)
	{
		this.roleId = roleId;
		this.nickname = nickname;
		this.lv = lv;
		this.state = state;
		this.online = online;
	}

	/// <summary>
	/// Leaves the array null; until a setter or getFieldList runs, any getter here throws
	/// NullReferenceException.
	/// </summary>
	public StTeamInfo()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[5];
		fieldList[0] = "long";
		fieldList[1] = "string";
		fieldList[2] = "int";
		fieldList[3] = "int";
		fieldList[4] = "int";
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

	public string nickname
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

	public int lv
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

	public int state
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

	/// <summary>
	/// online is the last slot, index 4, so the array size of 5 must grow if a field is added after
	/// it.
	/// </summary>
	public int online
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
}
