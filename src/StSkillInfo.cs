/// <summary>
/// Stores three ints, ballId, skillId and type, at slots 0 to 2 of an object array that the first
/// setter builds through getFieldList; on a parameterless instance, a getter read before any setter
/// throws NullReferenceException.
/// </summary>
public class StSkillInfo : IRemoteStruct
{
	private object[] fieldList;

	public StSkillInfo(int ballId, int skillId, int type)
	{
		this.ballId = ballId;
		this.skillId = skillId;
		this.type = type;
	}

	public StSkillInfo()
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
	/// Returns null for every index, because nothing here is list-valued.
	/// </summary>
	public IRemoteStruct CreateListValueST(int propIdx)
	{
		switch (propIdx)
		{
		}
		return null;
	}

	public int ballId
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

	public int skillId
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

	public int type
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
