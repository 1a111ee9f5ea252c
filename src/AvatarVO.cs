/// <summary>
/// One entry per ball id: Parse attaches that id's static ball data and starts isGet and isHeCheng
/// false; RoleVO.ParseHead fills the ownership fields.
/// </summary>
public class AvatarVO
{
	public int id;
	
	public BallSaticVO local;
	
	public bool isGet;
	
	public int lastDay;
	
	public int lastCount;
	
	public int gettype;
	
	public int jindu;
	
	public bool isShowJindu;
	
	public bool isHeCheng;
	
	public bool isGetBase;
	
	public static AvatarVO Parse(int id)
	{
		AvatarVO vo = new AvatarVO();
		vo.id = id;
		vo.local = StaticDataModel.mStaticBallDic[vo.id];
		vo.isGet = false;
		vo.isHeCheng = false;
		return vo;
	}
}
