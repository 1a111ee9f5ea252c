/*
 * Holds process-wide state as static fields: references to the core managers, server and resource
 * hosts, feature switches, payment and sharing flags, and session values such as device id,
 * location and login state. GameInit.Awake fills in the manager references and resets several
 * session flags at startup. The other files read and write these fields directly; for example,
 * GetIPInfo stores city and country_id, and HelpPop builds its page address from resTxtHost.
 * Server time comes from two anchors, severTime and lastClientTime, which must be recorded at the
 * same moment for getCurrentServerTime to be correct.
 */
using System;
using UnityEngine;
using WelteVex;
using cn.sharesdk.unity3d;

/// <summary>
/// Every member is static, so each value is shared by all scenes and windows for the life of the
/// process.
/// </summary>
public class Common
{
	/* 基础组件list*/
	public static UIManager ui;
	/// <summary>
	/// These references stay null until GameInit.Awake assigns them, so code that runs before that
	/// Awake cannot use them.
	/// </summary>
	public static AppFacade facade;
	public static AssetsManager res;
	public static AudioManager audio;
	public static ShareTools shareTools;
	public static AsyncImageDownload imgDownload;
	public static GetIPInfo ipInfo;
	/* 基础业务参数list*/
	
	/* 当前是否战斗状态, 注意 造物战斗和常规战斗都是isShowQueueBattle模式*/
	public static bool isContentBattle = false;
	
	/* 当前是否创建角色状态，如果是则在开网后client自动请求login */
	public static bool isCreateRole = false;
	
	/* 当前联网网关indexgameserver.cs*/
	public static GameServer gServer;
	
	/// <summary>
	/// GameInit.Awake copies host and port into lastIP and lastPort on every start, so the starting
	/// lastIP and lastPort values written here are replaced there.
	/// </summary>
	public static string host = "203.0.113.10";
	public static string lastIP = "192.168.1.6";
	public static int lastPort = 20202;
	
	/* 服务器当前时间毫秒*/
	public static long severTime;
	
	/* 获取服务器缓存状态资源更新版本号*/
	public static string resHost = "http://static.game-host.example/res/";
	public static string resTxtHost = "http://203.0.113.20/res/";
	public static GameVerStruct remoteVersion;
	public static int remoteResVersion;
	
	public static long lastClientTime; //固定取每次启动游戏启动时候
	public static int roomX = 4000;
	public static int roomY = 4000;
	
	/* 获取当前服务器时间 miliseconds */
	public static long getCurrentServerTime(){
		// Server time = elapsed local ms since the anchor plus the server's ms; e.g. now 15000,
		// anchor 10000, server 1000000 gives 1005000.
		return Convert.ToInt64(Time.realtimeSinceStartup * 1000) - lastClientTime + severTime;
	}
	
	public static int port = 20202;
	
	/* 支付相关*/
	public static string alipayHost = "http://203.0.113.20/payserver/payItem.do?";
	/// <summary>
	/// NavigationWin hides the rmb purchase button, and ignores its click, only when all three of
	/// these payment flags are false.
	/// </summary>
	public static bool isOpenWPIAP = true;
	public static bool isOpenIOSIAP = true;
	public static bool isOpenALiPay = true;
	public static WPPayment.Payment pay;
	
	/* android 的分享环境*/
	public static ClientInfo clientInfo; 
	
	public static string appStoreUrl = "http://www.game-host.example/";
	
	/* 分享功能开关*/
	public static bool isOpenShare = true;
	public static bool isOpenStar;
	
	//开启战斗周围界面图片
	public static int isShowBattleCircle;
	
	/* 战斗背景音乐开关*/
	public static bool isOpenMainBgSound = true;
	
	/* 选择哪个服*/
	public static int serverId = 0;
	public static int isShowUpdate = 1;
	
	/* 添加最新动态ios支持*/
	public static bool isShowNotice = true;
	
	/* 添加微博ios支持*/
	public static bool isShowWeiBo = true;
	
	/* 是否正处于自动登陆状态，是则必须成功否则结束*/
	public static bool IsAutoReconnect = false;
	
	/* 是否处于支付界面*/
	public static bool IsInPayment = false;
	
	/* 是否当前正在进入战斗结果反*/
	public static bool isInBattleWin = false;
	
	/* 当前appstate*/
	public static bool isAppAuditing = true;

	/* [ 图片信息设置 ] */
	
	/* 用户头像设置*/
	public static int photoQuality = 100;
	public static int photoWidth = 400;

	/*  photoId          图片的ID 最多支持511字节长的字符串
    *  photoSize        图片的字节数
    *  votes            图片的投票数
    *  photoLink        图片的分享链接
    * */
	public static string[] ios_data_list;
	
	/* 强制更新的状态*/
	public static string client_force_update = string.Empty;
	/// <summary>
	/// GameInit sets devId to the analytics device id, or to a time-based number when the resource
	/// manager is in battle test mode.
	/// </summary>
	public static string devId = string.Empty;
	/// <summary>
	/// city and country_id are filled by GetIPInfo after a successful lookup and stay empty
	/// otherwise.
	/// </summary>
	public static string city = string.Empty;
	public static string country_id = string.Empty;
	public static int AccessAppId = 0;
	public static string AccessBucket = string.Empty;
	public static string AccessKeySign = string.Empty;
	/* 网站名称*/
	public static string webSite = "http://www.game-host.example/";

	/* 系统弹屏互斥开关*/
	public static bool isOpenSysPop = false;
	public static bool isOpenPopwin = false; //系统互斥弹屏
	public static bool uploadPhotoBack = false;
	
	/* 是否登录成功*/
	public static bool isLoginSucc = false;
}
