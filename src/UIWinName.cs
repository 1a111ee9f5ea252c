/// <summary>
/// UI窗口名称
/// </summary>
public class UIWinName
{
    #region 游戏战斗界面相关

    /// <summary>
    /// Each constant is a path-like string that serves as a window name for Common.ui, for example
    /// OpenPopUpWindow(UIWinName.UPDATE_POP, ...) in UpdatePop. The folder after UI/ usually
    /// matches the region the constant sits in; the exceptions are noted below.
    /// </summary>
    public const string GAME_VIEW_WIN = "UI/Battle/GameViewWin";
    public const string GAME_OVER_POP = "UI/Battle/GameOverPop";
    public const string BATTLE_OVER_WIN = "UI/Battle/BattleOverWin";             //BOSS战斗结果窗口
    public const string VH_MODE_REWARD_POP = "UI/Battle/VHModeRewardPop";        //快速挑战 掉落界面
    public const string TEAM_BATTLE_WIN = "UI/Battle/TeamBattleWin";             //组队战斗结果窗口
    /// <summary>
    /// The value must be kept character for character as written, including its spelling, because
    /// it is used as a name and not shown to the player.
    /// </summary>
    public const string TEAM_BATTLE_ADD_MUMBER_WIN = "UI/Battle/TeamBattleAddMumberWin";
    public const string INVITATION_POP = "UI/Battle/InvitationPop";
    public const string BATTLE_BEGIN_POP = "UI/Battle/BattleBeginPop";
    public const string VH_INFO_POP = "UI/Battle/VHInfoPop";
    public const string SETTING_BATTLE_WIN = "UI/Battle/SettingBattleWin";

    #endregion

    #region 主UI相关

    /// <summary>
    /// MainUI is a separate GWinType value, but nothing in this class ties a constant to a window
    /// type. Each window's type comes from its own winType field.
    /// </summary>
    public const string MAIN_UI_WIN = "UI/Main/MainUIWin";
    public const string LOGIN_WIN = "UI/Main/LoginWin";

    #endregion

    #region 公共弹出相关

    public const string ALERT = "UI/Common/Alert";
    public const string UPDATE_POP = "UI/Common/UpdatePop";
    public const string CONFIRM = "UI/Common/Confirm";
    /// <summary>
    /// Used as the identity of an open window. NoticePop closes itself with
    /// ClosePopUpWinByName(NOTICE_POP), and UpdatePop opens it from its notice button, so both
    /// sides depend on this one value.
    /// </summary>
    public const string NOTICE_POP = "UI/Common/NoticePop";
    public const string HELP_POP = "UI/Common/HelpPop";
    /// <summary>
    /// ShareTools passes this same string as a literal to ShowTips instead of using the constant,
    /// so changing the value here does not reach those calls.
    /// </summary>
    public const string SHOW_INFO_TIP = "UI/Common/ShowInfoTip";               //tip信息弹出框
    public const string NAVIGATION_WIN = "UI/Common/NavigationWin";
    public const string HORN_INFO_ITEM = "UI/Common/HornInfoItem";            //喇叭弹出框
    /// <summary>
    /// Listed among the common popups but stored under UI/Main.
    /// </summary>
    public const string SETTING_WIN = "UI/Main/SettingWin";     //设置界面
    #endregion

    #region 个人信息相关

    /// <summary>
    /// In this and the following regions, the Pop suffix marks popups and Win or UIWin marks
    /// standard windows. This is only a naming pattern; the GWinType a window uses is set on the
    /// window itself.
    /// </summary>
    public const string INFO_UI_WIN = "UI/Info/InfoUIWin";
    public const string LV_UP_POP = "UI/Info/LVUpPop";
    public const string GRXX_UI_WIN = "UI/Info/GrxxUIWin";
    public const string BSXX_UI_WIN = "UI/Info/BsxxUIWin";
    public const string ZHXX_UI_WIN = "UI/Info/ZhxxUIWin";            //账号信息窗口
    public const string ACHIEVEMENT_UI_WIN = "UI/Info/AchievementUIWin";
    public const string EQUIP_INFO_POP = "UI/Info/EquipInfoPop";
    public const string CHANGE_ACCID_POP = "UI/Info/ChangeAccIdPop";            //账号切换弹出界面
    public const string REGISTER_POP = "UI/Info/RegisterPop";
    public const string FIND_PWD_POP = "UI/Info/FindPwdPop";
    public const string GET_CODE_POP = "UI/Info/GetCodePop";
    public const string SHARE_POP = "UI/Info/SharePop";            //分享弹出界面
    public const string CHOOSE_HEAD_POP = "UI/Info/ChooseHeadPop";
    public const string CHANGE_NICK_POP  = "UI/Info/ChangeNickPop";     //修改昵称弹出窗口

    #endregion

    #region 排行榜

    public const string RANK_UI_WIN = "UI/Rank/RankUIWin";
    public const string RANK_ROLE_INFO_POP = "UI/Rank/RankRoleInfoPop";

    #endregion

    #region 好友列表界面

    public const string FRIEND_UI_WIN = "UI/Friend/FriendUIWin";
    public const string FRIEND_SEARCH_POP = "UI/Friend/FriendSearchPop";       //搜索好友窗口
    public const string INVITATION_CODE_WIN = "UI/Friend/InvitationCodeWin";

    #endregion

    #region 团队相关

    public const string TEAM_WIN = "UI/Team/TeamWin";                   //团队窗口
    public const string TEAM_MUMBER_WIN = "UI/Team/TeamMumberWin";      //团队成员窗口
    public const string CREATE_TEAM_POP = "UI/Team/CreateTeamPop";      //创建团队弹出窗口
    public const string TEAM_INFO_WIN = "UI/Team/TeamInfoWin";          //团队界面
    public const string TEAM_STORE_UI_WIN = "UI/Team/TeamStoreUIWin";          //团队商店界面
    /// <summary>
    /// Shares the file name TeamBattleWin with TEAM_BATTLE_WIN, but this one sits under UI/Team and
    /// that one under UI/Battle, so they name different windows.
    /// </summary>
    public const string BATTLE_TEAM_WIN = "UI/Team/TeamBattleWin";      //组团确认界面
    public const string CHANGE_TEAM_NOTICE_POP = "UI/Team/ChangeTeamNoticePop"; //修改团队弹出窗口

    #endregion

    #region 商店商城相关

    public const string STORE_UI_WIN = "UI/Store/StoreUIWin";               //商店界面

    #endregion

    #region 消息界面
    public const string MSG_WIN = "UI/Msg/MsgWin";                        
    public const string MSG_ADD_TEAM_POP = "UI/Msg/MsgAddTeamPop";
    #endregion

    #region 角色技能展示界面
    /// <summary>
    /// Grouped in its own region but stored under UI/Info.
    /// </summary>
    public const string ROLE_AND_SKILL_WIN = "UI/Info/RoleAndSkillWin";          //角色展示界面
    #endregion

    #region 充值相关界面
    public const string PAY_POP_WIN = "UI/Pay/PayPopWin";                 //充值窗口
    public const string CHOOSE_PAY_WAY = "UI/Pay/ChoosePayWay";             //选择充值方式选项卡
    public const string PAY_POP = "UI/Pay/PayPop";                        //充值框
    #endregion

    #region 聊天相关界面
    public const string CHAT_UI_WIN = "UI/Chat/ChatUIWin";
    #endregion

    #region 进化相关 界面 包括打造结婚界面
    public const string EVOLVE_ROLE_UI_WIN = "UI/Evolve/EvolveRoleUIWin";
    public const string EVOLVE_LIST_UI_WIN = "UI/Evolve/EvolveListUIWin";
    public const string ROLE_INFO_POP = "UI/Evolve/RoleInfoPop";
    public const string COST_COMPOSE_POP = "UI/Evolve/CostComposePop";
    public const string COST_INFO_POP = "UI/Evolve/CostInfoPop";
    public const string ROLE_GET_WAY_POP = "UI/Evolve/RoleGetWayPop";
    public const string ITEM_LIST_WIN = "UI/Evolve/ItemListWin";
    public const string ITEM_SALE_POP = "UI/Evolve/ItemSalePop";
    #endregion

    #region 惊喜 活动相关界面
    public const string BUY_COIN_POP_WIN = "UI/Activity/BuyCoinPopWin";
    public const string CHEST_UI_WIN = "UI/Activity/ChestUIWin";
    public const string REWARD_POP_WIN = "UI/Activity/RewardPopWin";
    public const string REWARD_LIST_POP_WIN = "UI/Activity/RewardListPopWin";
    public const string SEVEN_DAY_POP = "UI/Activity/SevenDayPop";
    #endregion

    #region 邮件相关界面
    public const string MAIL_WIN = "UI/Mail/MailWin";
    public const string MAIL_INFO_POP = "UI/Mail/MailInfoPop";
    #endregion

    #region 社交UI
    /// <summary>
    /// The social region mixes Win and Pop names; RankSeasonWin is a window while the season detail
    /// screens are popups.
    /// </summary>
    public const string SOCIAL_UI_WIN = "UI/Social/SocialUIWin";
    public const string PHOTO_ALBUM_UI_WIN = "UI/Social/PhotoAlbumUIWin";
    public const string GAME_RECORD_UI_WIN = "UI/Social/GameRecordUIWin";
    public const string BATTLE_INFO_POP = "UI/Social/BattleInfoPop";
    public const string RANK_SEASON_WIN = "UI/Social/RankSeasonWin";
    public const string CUR_SEASON_INFO_POP = "UI/Social/CurSeasonInfoPop";
    public const string SEASON_INFO_POP = "UI/Social/SeasonInfoPop";
    public const string SEASON_JIFEN_SHOW = "UI/Social/SeasonJifenShow";
    #endregion
}
