/*
 * Holds a role's thirty values, two of them lists of StItem, in one object array whose indexes
 * follow the constructor's parameter order. The array is made on the first write through
 * getFieldList. InitializeStruct seeds the scalar slots with their type names and the two list
 * slots with empty lists, so right after that the list getters work, while int and long getters
 * still throw until their values are set. CreateListValueST returns a new StItem for exactly those
 * two list indexes, 3 and 15.
 */
using System.Collections.Generic;

public class StRole : IRemoteStruct
{
	/// <summary>
	/// Index order must stay in step with InitializeStruct, CreateListValueST and every property
	/// below; shifting one slot changes what each getter unboxes.
	/// </summary>
	private object[] fieldList;

	/// <summary>
	/// Assigning roleid first triggers InitializeStruct; the later assignments overwrite every
	/// placeholder, so a fully constructed role has no type-name strings left. The headPicId and
	/// equips references passed in replace the empty lists as given.
	/// </summary>
	public StRole(long roleid, string nickname, int picId, List<StItem> headPicId, int lv, long exp, long coin, int rmb, int battleNum, int killMax, int topRank, int winCount, int maxWeight, int killNum, int currentEquipId, List<StItem> equips, int state, long teamId, int teamState, int groupState, int ipState, string teamName, int power, int inVHRoom, int shareCoinCount, int sex, int diyPicId, string cosDiyPicId, int jifen, int duanwei)
	{
		this.roleid = roleid;
		this.nickname = nickname;
		this.picId = picId;
		this.headPicId = headPicId;
		this.lv = lv;
		this.exp = exp;
		this.coin = coin;
		this.rmb = rmb;
		this.battleNum = battleNum;
		this.killMax = killMax;
		this.topRank = topRank;
		this.winCount = winCount;
		this.maxWeight = maxWeight;
		this.killNum = killNum;
		this.currentEquipId = currentEquipId;
		this.equips = equips;
		this.state = state;
		this.teamId = teamId;
		this.teamState = teamState;
		this.groupState = groupState;
		this.ipState = ipState;
		this.teamName = teamName;
		this.power = power;
		this.inVHRoom = inVHRoom;
		this.shareCoinCount = shareCoinCount;
		this.sex = sex;
		this.diyPicId = diyPicId;
		this.cosDiyPicId = cosDiyPicId;
		this.jifen = jifen;
		this.duanwei = duanwei;
	}

	/// <summary>
	/// Leaves fieldList null, so reading any property throws NullReferenceException; assigning any
	/// one property fills all the other slots with placeholders.
	/// </summary>
	public StRole()
	{

	}

	/// <summary>
	/// Calling this again replaces the whole array and discards every value already set.
	/// </summary>
	public void InitializeStruct()
	{
		fieldList = new object[30];
		fieldList[0] = "long";
		fieldList[1] = "string";
		fieldList[2] = "int";
		// Unlike the scalar slots, this slot gets a real empty List<StItem>, so headPicId returns
		// an empty list right after initialization.
		fieldList[3] = new List<StItem>();
		fieldList[4] = "int";
		fieldList[5] = "long";
		fieldList[6] = "long";
		fieldList[7] = "int";
		fieldList[8] = "int";
		fieldList[9] = "int";
		fieldList[10] = "int";
		fieldList[11] = "int";
		fieldList[12] = "int";
		fieldList[13] = "int";
		fieldList[14] = "int";
		fieldList[15] = new List<StItem>();
		fieldList[16] = "int";
		fieldList[17] = "long";
		fieldList[18] = "int";
		fieldList[19] = "int";
		fieldList[20] = "int";
		fieldList[21] = "string";
		fieldList[22] = "int";
		fieldList[23] = "int";
		fieldList[24] = "int";
		fieldList[25] = "int";
		fieldList[26] = "int";
		fieldList[27] = "string";
		fieldList[28] = "int";
		fieldList[29] = "int";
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
	/// Returns a new StItem for index 3 or 15, the two list-valued slots, and null for every other
	/// index.
	/// </summary>
	public IRemoteStruct CreateListValueST(int propIdx)
	{
		switch (propIdx)
		{
		case 3:
			return new StItem();
		case 15:
			return new StItem();
		}
		return null;
	}

	public long roleid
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

	public int picId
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

	/// <summary>
	/// The getter returns the list object held in slot 3 itself, so adding items to it changes the
	/// role's stored data.
	/// </summary>
	public List<StItem> headPicId
	{
		get
		{
			return (List<StItem>)fieldList[3];
		}
		set
		{
			getFieldList[3] = value;
		}
	}

	public int lv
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

	public long exp
	{
		get
		{
			return (long)fieldList[5];
		}
		set
		{
			getFieldList[5] = value;
		}
	}

	/// <summary>
	/// Slot 6 is a long slot. If it held a boxed int, for example after getFieldList[6] = 5, this
	/// (long) unbox would throw InvalidCastException; 5L works.
	/// </summary>
	public long coin
	{
		get
		{
			return (long)fieldList[6];
		}
		set
		{
			getFieldList[6] = value;
		}
	}

	public int rmb
	{
		get
		{
			return (int)fieldList[7];
		}
		set
		{
			getFieldList[7] = value;
		}
	}

	public int battleNum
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

	public int killMax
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

	public int topRank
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

	public int winCount
	{
		get
		{
			return (int)fieldList[11];
		}
		set
		{
			getFieldList[11] = value;
		}
	}

	public int maxWeight
	{
		get
		{
			return (int)fieldList[12];
		}
		set
		{
			getFieldList[12] = value;
		}
	}

	public int killNum
	{
		get
		{
			return (int)fieldList[13];
		}
		set
		{
			getFieldList[13] = value;
		}
	}

	public int currentEquipId
	{
		get
		{
			return (int)fieldList[14];
		}
		set
		{
			getFieldList[14] = value;
		}
	}

	/// <summary>
	/// Slot 15 is null if the full constructor received null for equips, because the setter stores
	/// the reference without checking it.
	/// </summary>
	public List<StItem> equips
	{
		get
		{
			return (List<StItem>)fieldList[15];
		}
		set
		{
			getFieldList[15] = value;
		}
	}

	public int state
	{
		get
		{
			return (int)fieldList[16];
		}
		set
		{
			getFieldList[16] = value;
		}
	}

	public long teamId
	{
		get
		{
			return (long)fieldList[17];
		}
		set
		{
			getFieldList[17] = value;
		}
	}

	public int teamState
	{
		get
		{
			return (int)fieldList[18];
		}
		set
		{
			getFieldList[18] = value;
		}
	}

	public int groupState
	{
		get
		{
			return (int)fieldList[19];
		}
		set
		{
			getFieldList[19] = value;
		}
	}

	public int ipState
	{
		get
		{
			return (int)fieldList[20];
		}
		set
		{
			getFieldList[20] = value;
		}
	}

	public string teamName
	{
		get
		{
			return (string)fieldList[21];
		}
		set
		{
			getFieldList[21] = value;
		}
	}

	public int power
	{
		get
		{
			return (int)fieldList[22];
		}
		set
		{
			getFieldList[22] = value;
		}
	}

	public int inVHRoom
	{
		get
		{
			return (int)fieldList[23];
		}
		set
		{
			getFieldList[23] = value;
		}
	}

	public int shareCoinCount
	{
		get
		{
			return (int)fieldList[24];
		}
		set
		{
			getFieldList[24] = value;
		}
	}

	public int sex
	{
		get
		{
			return (int)fieldList[25];
		}
		set
		{
			getFieldList[25] = value;
		}
	}

	public int diyPicId
	{
		get
		{
			return (int)fieldList[26];
		}
		set
		{
			getFieldList[26] = value;
		}
	}

	public string cosDiyPicId
	{
		get
		{
			return (string)fieldList[27];
		}
		set
		{
			getFieldList[27] = value;
		}
	}

	public int jifen
	{
		get
		{
			return (int)fieldList[28];
		}
		set
		{
			getFieldList[28] = value;
		}
	}

	public int duanwei
	{
		get
		{
			return (int)fieldList[29];
		}
		set
		{
			getFieldList[29] = value;
		}
	}
}
