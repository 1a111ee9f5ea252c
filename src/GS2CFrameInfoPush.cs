/*
 * Sixteen slots: fifteen lists created empty in InitializeStruct and a final int, weight, seeded
 * with the string "int". Every list property reads through getFieldList, so the slots are built on
 * first use, and CreateListValueST builds elements only for the struct-typed lists.
 */
using System.Collections.Generic;

/// <summary>
/// Pushes one battle frame: what came into view, changed, can be eaten or vanished, skills, ranks, team mates and own weight.
/// </summary>
public class GS2CFrameInfoPush : IRemoteStruct {
	private object[] fieldList;
	public void InitializeStruct() {
		// Slots 4 to 7 all hold StHuntPlayer lists; slots 9 to 11 hold ints and slot 13 longs,
		// which need no element factory.
		fieldList = new object[16];
		fieldList[0] = new List<StNewBall>();
		fieldList[1] = new List<StChangeBall>();
		fieldList[2] = new List<StBullet>();
		fieldList[3] = new List<StFood>();
		fieldList[4] = new List<StHuntPlayer>();
		fieldList[5] = new List<StHuntPlayer>();
		fieldList[6] = new List<StHuntPlayer>();
		fieldList[7] = new List<StHuntPlayer>();
		fieldList[8] = new List<StTrap>();
		fieldList[9] = new List<int>();
		fieldList[10] = new List<int>();
		fieldList[11] = new List<int>();
		fieldList[12] = new List<StSkillInfo>();
		fieldList[13] = new List<long>();
		fieldList[14] = new List<StAngle>();
		fieldList[15]="int";
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) InitializeStruct();
			return fieldList;
		}
	}
	/// <summary>
	/// Index order mirrors InitializeStruct; indices 9, 10, 11, 13 and 15 fall through to null
	/// because their contents are primitives or a scalar.
	/// </summary>
	public IRemoteStruct CreateListValueST(int propIdx){
		if (propIdx == 0) return new StNewBall();
		if (propIdx == 1) return new StChangeBall();
		if (propIdx == 2) return new StBullet();
		if (propIdx == 3) return new StFood();
		if (propIdx == 4) return new StHuntPlayer();
		if (propIdx == 5) return new StHuntPlayer();
		if (propIdx == 6) return new StHuntPlayer();
		if (propIdx == 7) return new StHuntPlayer();
		if (propIdx == 8) return new StTrap();
		// For example, index 12 gets a new StSkillInfo, while index 13 (List<long> ranks) gets
		// null.
		if (propIdx == 12) return new StSkillInfo();
		if (propIdx == 14) return new StAngle();
		return null;
	}
	public List<StNewBall> inViewNewBall {
		get { return (List<StNewBall>)getFieldList[0]; }
		set { getFieldList[0] = value; }
	}
	public List<StChangeBall> changeBall {
		get { return (List<StChangeBall>)getFieldList[1]; }
		set { getFieldList[1] = value; }
	}
	public List<StBullet> inViewNewBullet {
		get { return (List<StBullet>)getFieldList[2]; }
		set { getFieldList[2] = value; }
	}
	public List<StFood> food {
		get { return (List<StFood>)getFieldList[3]; }
		set { getFieldList[3] = value; }
	}
	public List<StHuntPlayer> hunterFoods {
		get { return (List<StHuntPlayer>)getFieldList[4]; }
		set { getFieldList[4] = value; }
	}
	public List<StHuntPlayer> hunterBalls {
		get { return (List<StHuntPlayer>)getFieldList[5]; }
		set { getFieldList[5] = value; }
	}
	public List<StHuntPlayer> feedBalls {
		get { return (List<StHuntPlayer>)getFieldList[6]; }
		set { getFieldList[6] = value; }
	}
	public List<StHuntPlayer> feedTraps {
		get { return (List<StHuntPlayer>)getFieldList[7]; }
		set { getFieldList[7] = value; }
	}
	public List<StTrap> newTraps {
		get { return (List<StTrap>)getFieldList[8]; }
		set { getFieldList[8] = value; }
	}
	/// <summary>
	/// The three int lists, deadTraps, disappearBalls and disappearBullets, carry bare ints rather
	/// than structs.
	/// </summary>
	public List<int> deadTraps {
		get { return (List<int>)getFieldList[9]; }
		set { getFieldList[9] = value; }
	}
	public List<int> disappearBalls {
		get { return (List<int>)getFieldList[10]; }
		set { getFieldList[10] = value; }
	}
	public List<int> disappearBullets {
		get { return (List<int>)getFieldList[11]; }
		set { getFieldList[11] = value; }
	}
	public List<StSkillInfo> skillInfos {
		get { return (List<StSkillInfo>)getFieldList[12]; }
		set { getFieldList[12] = value; }
	}
	/// <summary>
	/// ranks is the only list of long.
	/// </summary>
	public List<long> ranks {
		get { return (List<long>)getFieldList[13]; }
		set { getFieldList[13] = value; }
	}
	public List<StAngle> teamPos {
		get { return (List<StAngle>)getFieldList[14]; }
		set { getFieldList[14] = value; }
	}
	public int weight {
		// Unlike the list properties, weight reads fieldList without getFieldList, so the array
		// must exist and slot 15 must have been set, or the cast from "int" throws.
		get { return (int)fieldList[15]; }
		set { getFieldList[15] = value; }
	}
}
