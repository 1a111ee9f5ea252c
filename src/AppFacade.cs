using Game.FrameWork.Core;

/// <summary>
/// The game's one facade; RegisterModels builds every model once (each constructor registers its
/// own responder, so Common.facade must be set first).
/// </summary>
public class AppFacade : Facade
{
	private static AppFacade instance;

	public static AppFacade Instance()
	{
		if (instance == null) {
			instance = new AppFacade();
		}
		return instance;
	}

	public void RegisterModels()
	{
		RegisterModel(InfoModel.NAME, new InfoModel());
		RegisterModel(BattleModel.NAME, new BattleModel());
		RegisterModel(TeamModel.NAME, new TeamModel());
		RegisterModel(ChatModel.NAME, new ChatModel());
		RegisterModel(FriendModel.NAME, new FriendModel());
		RegisterModel(PaymentModel.NAME, new PaymentModel());
		RegisterModel(StoreModel.NAME, new StoreModel());
		RegisterModel(MailModel.NAME, new MailModel());
		RegisterModel(MsgModel.NAME, new MsgModel());
		RegisterModel(EvolveModel.NAME, new EvolveModel());
		RegisterModel(ActivityModel.NAME, new ActivityModel());
		RegisterModel(RankModel.NAME, new RankModel());
	}
}
