/* 服务器返回给客户端的错误码集*/
public class  ErrorCode
{
	/* 没有错误*/
	public const int SUCCESS 				= 0;
	/// <summary>
	/// After the general results, each area uses its own block of one hundred, starting at 101 for
	/// role and account, 201 for the shop and so on up to 1301, so a new code belongs in its area's
	/// block.
	/// </summary>
	public const int SYSTEM_ERROR			= 1;
	public const int SESSION_EXPIRE			= 2;
		
	/* 公共属性和信息相关的错误码*/
	public const int  NO_ROLE				= 101;
	public const int  NOT_LOGIN				= 102;
	public const int  HAS_ROLE				= 103;
	public const int HAS_NICKNAME 			= 104;
	public const int  PWD_ERROR				= 105; 
	public const int ACCOUNT_ERROR 			= 106;
	public const int NICKNAME_NULL 			= 107;
	public const int NICKNAME_LENGTH 		= 108;
	public const int DEVID_NULL 			= 109;
	public const int NICKNAME_ERROR 		= 110;
	public const int NICKNAME_IEAGL 		= 111;	
	
	/* 商店相关错误码*/
	public const int RMB_NOT_REQUIRED 		= 201	;
	public const int COIN_NOT_REQUIRED 		= 202	;
	public const int LV_ERROR 				= 203	;
	public const int NAME_ILLAGLE 			= 204 	;
	public const int TEAMEXP_NOT_REQUIRED 	= 205;
	public const int SELL_ERROR 			= 206;
	public const int FILEID_NOT_FIND 	= 207;
	public const int PHOTOWALL_MAX_COUNT 	= 208;
	public const int SPORE_TIME_OVER 		= 209;
	
	/* 房间相关的错误码*/
	public const int HAS_ROOM 				= 301;		// 造物房间获取冲突
	public const int ROOM_FULL 				= 302;		// 房间集结失败
	public const int VHROOM_LEVEL_NOT_FULL 	= 303;		// 获取时达不到完整等级
	public const int ROOM_HAS_END 			= 304;		// 获取时发现已经被提前销毁
	
	
	/* 队伍相关错误码*/
	public const int HAS_GROUP 				= 401;
	public const int TEAM_FULL 				= 402;
	public const int NOT_TEAMLEADER 		= 403;
	public const int TEAM_STATE_ERROR 		= 404;
	
	/* 装备相关错误码*/
	public const int EQUIP_NOT_FIND 		= 501;
	public const int EQUOP_TIME_OVER 		= 502;
	public const int HAS_EQUIP 				= 503;
	public const int EQUIP_NOT_SALE 		= 504;
	
	
	/* 技能相关错误码*/
	public const int NOT_FIND_PLAYER 		= 601;
	public const int NOT_FIND_CHARACTER 	= 602;
	public const int SKILL_COOL_DOWN 		= 603;
	public const int SKILL_NOT_EQUIP 		= 604;
	public const int TARGET_HAS_NO_ROOM 	= 605;
	public const int SKILL_CANT_USE 		= 606;
	public const int POWER_VALUE_ERROR		= 607;
	
	
	/* 图片相关错误码*/
	public const int PIC_NOT_FIND     	= 701;
	public const int PIC_TIME_OVER 		= 702;
	public const int HAS_PIC  			= 703;
	public const int PIC_NOT_SALE 		= 704;
	
	
	/* 成就错误码*/
	public const int ACHIEVEMENT_UNFINISHED = 801;
	
	
	/* 邀请信息错误码*/
	public const int NOT_INVITE_TEAMLEADER  = 901;
	public const int NOT_CHANGE_NOTICE  = 902;
	public const int NOTICELENGTH_MAX = 903;
		public const int TEAM_DISSOLUTION = 904;
		public const int HAS_TEAMNAME = 905;
	
	
	/* 消息错误码*/
	public const int NOT_MESSAGE = 1001;
	
	
	/* 魔盒错误码*/
	public const int MAXLEVEL_PIC = 1101;           // 最大级别
	public const int UPGRADE_NOT_ENOUGH = 1102;     // 升级不足
	public const int DAILYMAGICBOX_NOT_REQUIRED = 1103;     // 每日魔盒不足
	
	
	/* 聊天错误码*/
	public const int NO_CHAT_COUNT = 1201;
	public const int CANT_SEND_CONTENT = 1202;
	
	public const int CHAT_LV_REQUIRED = 1203;			//聊天等级不足
	
	/* 运营相关错误码*/
	public const int VALIDATION_ERROR = 1301;
	public const int CODE_ERROR_MINUTE = 1302;
	/// <summary>
	/// These codes sit under the operations heading but use the 14xx and 15xx blocks, so those
	/// blocks are already taken.
	/// </summary>
	public const int SIGN_ERROR = 1401;
	public const int NOT_HAS_MAIL = 1501;
	public const int OVERDUE_MAIL = 1502;
	
	
	/* DB  不可抛到客户端错误码*/
	public const int NO_BALL_BATTLE_INFO = 10001;
	public const int NO_BALL_ACHIEVEMENT = 10002;
	public const int NO_BALL_SOCIAL = 10003;
	public const int NO_BALL_MESSAGE = 10004;
	public const int NO_BALL_PIC = 10005;
	
	/* 注册帐号被占用*/
	public const int ACCOUNTID_HAVE = 10006;
	
	public const int PASSWORD_ERROR = 10007;
	/// <summary>
	/// This continues the same series after the team block, so any new 100xx value must be checked
	/// against both groups to avoid a clash.
	/// </summary>
	public const int NO_BALL_MAGIC_BOX = 10019;
	public const int NO_BALL_CHAT = 10020;
	public const int NO_BALL_SIGN = 10021;
	
	
	/* 队伍错误码*/
	public const int HAVE_TEAM = 10010;
	public const int TEAM_APPLY_MAX = 10011;
	public const int TEAM_PEOPLE_FULL = 10012;
	public const int TEAM_NULL = 10013;
	public const int ROLE_OFFLINE = 10014;
	public const int TEAM_NOT_EXIST = 10015;
	public const int PHONE_ERROR = 10016;
	public const int NO_SELECT_ROLEINFO = 10017;
	public const int LEADER_NOT_JOIN_TEAM = 10018;
	
	
	/* 自定义头像错误码*/
	public const int DIYPIC_ERROR = 11000;           // 自定义头像错误
	
	
	/* 屏蔽错误*/
	public const int PINGBI_SIZ_MAX = 12000;
}
