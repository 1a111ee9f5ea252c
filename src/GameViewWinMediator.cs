/*
 * Runs the battle screen. It listens for battle, info and game notices and turns each server frame
 * stored in the battle model into pooled spore, food, bullet, thorn and team-direction views. It
 * also pans and zooms the stage to keep the player's own spores in view. Buttons, keys and a touch
 * joystick become model requests, and each request stamps c2gstick; frame pushes stamp gs2ctick,
 * and Update compares the two to spot a stalled link. OnShow calls startGame, which builds the
 * stage through initGame. OnHide and the begin and restart notices tear down through
 * clearBattleInfo and clearBattleWin, which also empty every object pool.
 */
using UnityEngine;
using System.Collections;
using Game.FrameWork.Interfaces;
using System.Collections.Generic;
using System;
using Game.FrameWork;

/// <summary>
/// Implements INoticeResponder: NotificationList returns the notice types this window handles, and
/// each one reaches NotifyHandler, which passes it to a private handler.
/// </summary>
public class GameViewWinMediator : GWindow, INoticeResponder
{		
	/// <summary>
	/// Keys for targetTweenTo: each one picks which item component is tweened and which recycle
	/// method runs when that item reaches its target.
	/// </summary>
	private const string fun_tween_pos_food = "callTweenPosFood";

	private const string fun_tween_pos_spore = "callTweenPosSpore";

	private const string fun_tween_pos_bullet = "callTweenPosBullet";

	/// <summary>
	/// Hidden at the start of startGame and shown again at the end of initGame, so it is only
	/// visible once the stage has been set up.
	/// </summary>
	public GameObject m_easytouch_layer;

	/// <summary>
	/// Parent of the single joystick created on touch-down; its children are destroyed on touch
	/// end, on a new touch, and in clearBattleInfo.
	/// </summary>
	public GameObject m_touch_layer;

	public GameObject m_btn_split;
	
	public GameObject m_btn_shot;
	
	public GameObject m_btn_skill;

	public GameObject m_btn_quit;
	
	public GameObject m_btn_set;
	
	public GameObject m_team_layer;
	
	/// <summary>
	/// Created in initGame when null and destroyed and nulled by clearBattleWin; the spore, food
	/// and thorn pools create their items under its layers, so those pools need it to exist.
	/// </summary>
	public BattleStageController m_battle_controller;

	public GameObject m_touch_point;

	/// <summary>
	/// The three models are looked up by name in Awake, before any notice or Update call reads
	/// them.
	/// </summary>
	private BattleModel mBattleModel;

	private InfoModel mInfoModel;

	private ChatModel mChatModel;

	/// <summary>
	/// Parent of kill-broadcast messages, which onKillInfoBroadCast stacks 30 units apart.
	/// </summary>
	public GameObject m_layer_msg;
	//get count down time
	public UILabel m_txt_time;
	//get my weight
	public UILabel m_txt_weight;
	//get my skillcd time
	public UILabel m_txt_skillcd;
	//vh life
	public UILabel m_txt_gs_times;
	//vh kill
	public UILabel m_txt_gs_kill;
	//watch count;
	public UILabel m_txt_watch_count;

	/// <summary>
	/// Shown only when the player being watched dies.
	/// </summary>
	public GameObject m_go_watch_dead;

	/// <summary>
	/// Holds the ten BattleRankItem rows that setInfo creates on its first call.
	/// </summary>
	public UIGrid m_list_rank;
	
	//set the battle scale and positin
	public  static float stageScale = 1f;

	/// <summary>
	/// Used by checkStateScale: the widest spread of own spores is multiplied by scaleScreen and
	/// then scaleScreenAdd is added, so a spread of 200 gives ceil(240)+500 = 740 stage units to
	/// fit on screen.
	/// </summary>
	public static int scaleScreenAdd = 500;

	public static float scaleScreen = 1.2f;
	
	//prepare Ball
	private Dictionary<int,SporeItem> mSporeDic = new Dictionary<int,SporeItem>();

	//self Ball
	private Dictionary<int,SporeItem> mSporeSelfItemDic = new Dictionary<int, SporeItem>();
	
	/// <summary>
	/// Maps bullet id to the live view; entries are removed when a bullet disappears or when its
	/// absorb tween ends.
	/// </summary>
	private Dictionary<int,BulletItem> mBulletDic = new Dictionary<int,BulletItem>();
	
	private Dictionary<int,FoodItem> mFoodDic = new Dictionary<int, FoodItem>();
	
	private Dictionary<int,ThornItem> mThornDic = new Dictionary<int, ThornItem>();
	
	/// <summary>
	/// Index i holds the row for rank i+1; rows are created once and reused, and only their
	/// contents change.
	/// </summary>
	private List<BattleRankItem> rankItemList = new List<BattleRankItem>();
	
	/// <summary>
	/// Each pool grows in a batch when a get finds it empty: 40 spores, 10 bullets, 250 food, 20
	/// thorns, 3 messages and 5 team-direction items.
	/// </summary>
	private Queue<SporeItem> sporeItemPool = new Queue<SporeItem>();
	
	private Queue<BulletItem> sporeShotPool = new Queue<BulletItem>();
	
	private Queue<FoodItem> foodItemPool = new Queue<FoodItem>();
	
	private Queue<ThornItem> thornItemPool = new Queue<ThornItem>();

	private Queue<MsgBroadcastItem> msgBroadcastItemPool = new Queue<MsgBroadcastItem>();
	
	private Queue<TeamDireItem> teamDireItemPool = new Queue<TeamDireItem>();
	
	/// <summary>
	/// Returned by NotificationList; each entry has a matching case in NotifyHandler.
	/// </summary>
	private IList<string> _noticeList = new string[] {
			BattleNote.MV_FRAME_INFO_PUSH_SUCC,
			BattleNote.MV_SPLIT_SUCC,
			BattleNote.MV_PLAYER_DEAD_SUCC,
			BattleNote.MV_SHOT_SUCC,
			BattleNote.MV_GAME_END_SUCC,
			
			BattleNote.MV_CAST_SKILL_SUCC,
			BattleNote.MV_QUIT_GAME_SUCC,
			BattleNote.MV_TEAM_INFO_SUCC,
			BattleNote.MV_UPDATE_SKILL_BTN_STATE,
			BattleNote.MV_BEGIN_PLAY_SUCC,
			GameNote.GAME_NO_CONENTION,
			BattleNote.MV_VH_MODE_LIFE_INFO_SUCC,
			BattleNote.MV_VH_MODE_REWARD_SUCC,
			BattleNote.MV_ROOM_HAS_END,
			BattleNote.MV_KILL_INFO_BROAD_CAST,
			InfoNote.MV_SESSION_EXPIRE,
			BattleNote.VV_RESTART_BATTLE,
			BattleNote.MV_PLAYER_KILL_NUM,
			BattleNote.MV_KILL_NUM_BROAD_CAST,
			InfoNote.VV_SHARE_SUCC,
			InfoNote.MV_GET_SHARE_COIN_SUCC,
			BattleNote.MV_WATCH_NUM_SUCC,
			BattleNote.VV_CIRCLE_CHANGE_SUCC
	};

	/// <summary>
	/// The first kill count of a battle is written without the highlight tween; clearBattleInfo
	/// sets this flag again.
	/// </summary>
	private bool isFirstSetKill = true;	

	//battle star trail
	public ScrollTexture m_scrollStar;
	
	/// <summary>
	/// The current joystick; null while no touch is held, and controlTouch does nothing in normal
	/// mode while it is null.
	/// </summary>
	private MoveController moveController;

	/// <summary>
	/// Counter that gives each newly created spore its own z_deep_Id; reset to 1 in startGame and
	/// disposePool.
	/// </summary>
	private int zdep = 1;

	/// <summary>
	/// Shared debounce timestamp for the shot button and the Q key.
	/// </summary>
	private float lastShotTick;

	/// <summary>
	/// Direction and target of the last move request actually sent; checkNext reuses them to push
	/// the target further out.
	/// </summary>
	private float lastSendDx;
	private float lastSendDy;
	private float lastTox;
	private float lastToy;
	
	
	/// <summary>
	/// Time of the last move request; requests are throttled to one per 0.1 s, and 0 means none has
	/// been sent, so the first goes out at once.
	/// </summary>
	private float lastSendTime;
	
	/// <summary>
	/// dx and dy hold the unit joystick direction; tox and toy hold the stage target built from it.
	/// </summary>
	private float dx;
	private float dy;
	private float tox;
	private float toy;
	/// <summary>
	/// c2gstick is the time of the latest request to the server and gs2ctick the time of the latest
	/// frame push; Update starts the reconnect prompt when a request is more than 10 s newer than
	/// the last frame.
	/// </summary>
	private float c2gstick;
	private float gs2ctick;
	
	/// <summary>
	/// Set after the first joystick move request is sent; until then Update does not call
	/// checkNext.
	/// </summary>
	private bool isStart;

	/// <summary>
	/// Whole seconds left in the battle, recomputed by setTime every frame while isUpdateLeftTime
	/// is set.
	/// </summary>
	private int lefttime;

	private bool isUpdateLeftTime;

	/// <summary>
	/// Whole seconds of skill cooldown left, recomputed by setSkillCd while isSkillCdUpdate is set.
	/// </summary>
	private int skillCdtime;

	private bool isSkillCdUpdate;
	
	/// <summary>
	/// While true, Update skips the timeout check, camera follow and input; set by a session expiry
	/// or by onReLogin, and cleared by onReConnect.
	/// </summary>
	private bool isShowConfirm;

	private SporeItem shadowSpore;

	/// <summary>
	/// Cached weight, so the label text is only rewritten when the model's value changes.
	/// </summary>
	private float selfweight;
	
	/// <summary>
	/// Keyed by role id; each frame, onFrameInfoPushSucc brings it in line with the model's
	/// teamDireList.
	/// </summary>
	private Dictionary<long,TeamDireItem> mTeamDireItemDic = new Dictionary<long, TeamDireItem>();
	
	/// <summary>
	/// Its count gives the next message's vertical offset (count × 30), so clearing it makes the
	/// next message start again at 0.
	/// </summary>
	private List<MsgBroadcastItem> msgItemList = new List<MsgBroadcastItem>();

	/// <summary>
	/// Centre of the own-spore bounds, written by getMaxDistance; followPlayer reads it before
	/// checkStateScale refreshes it, so the camera aims at the previous value.
	/// </summary>
	private Vector2 playerCenterVec = Vector2.zero;
	
	/// <summary>
	/// Scratch vector reused by getCurrentNearest so the loop allocates nothing.
	/// </summary>
	private Vector2 curPosVec = Vector2.zero;

	private Vector3 scaleVec3 = Vector3.zero;

	private Vector3 posVec3 = Vector3.zero;

	/// <summary>
	/// True until setInfo has created the rank rows; clearBattleInfo sets it again so the next
	/// battle builds them anew.
	/// </summary>
	private bool isfisrtTime = true;
			
    #region getPools
	/// <summary>
	/// Takes an item from the queue, adding five new inactive items under m_team_layer first if it
	/// is empty; the item comes back active.
	/// </summary>
	private TeamDireItem getTeamDireItemFromPool()
	{
		int count = teamDireItemPool.Count;
		if (count == 0) 
		{
			for (int i = 0; i < 5; i++) {
				TeamDireItem go = Common.res.AddChildLocal(m_team_layer, "UI/Battle/TeamDireItem").GetComponent<TeamDireItem>();
				go.gameObject.SetActive(false);
				teamDireItemPool.Enqueue(go);
			}		
		}
		
		TeamDireItem item = teamDireItemPool.Dequeue();
		item.gameObject.SetActive(true);
		return item;
	}
	
	/// <summary>
	/// Public so the item can be handed back from outside; it is hidden and disposed before it is
	/// queued again.
	/// </summary>
	public void putBackToTeamDireItemPool(TeamDireItem item)
	{
		item.gameObject.SetActive(false);
		item.disposeItem();
		teamDireItemPool.Enqueue(item);
	}
	
	/// <summary>
	/// Same pattern as the other pools, in batches of three under m_layer_msg; the item comes back
	/// active.
	/// </summary>
	private MsgBroadcastItem getMsgBroadItemFromPool()
	{
		int count = msgBroadcastItemPool.Count;
		if (count == 0) 
		{
			for (int i = 0; i < 3; i++) {
				MsgBroadcastItem go = Common.res.AddChildLocal(m_layer_msg, "UI/Battle/MsgBroadcastItem").GetComponent<MsgBroadcastItem>();
				go.gameObject.SetActive(false);
				msgBroadcastItemPool.Enqueue(go);
			}		
		}
		
		MsgBroadcastItem item = msgBroadcastItemPool.Dequeue();
		item.gameObject.SetActive(true);
		return item;
	}
	
	/// <summary>
	/// Besides requeuing, clears msgItemList whenever the pool count reaches a multiple of three,
	/// so the next broadcast is placed at offset 0 again.
	/// </summary>
	private void putBackToMsgBroadcastItemPool(MsgBroadcastItem msgItem)
	{
		msgItem.gameObject.SetActive(false);
		msgItem.disposeItem();
		msgBroadcastItemPool.Enqueue(msgItem);
		//recyle  working
		if (msgBroadcastItemPool.Count%3==0) {
			msgItemList.Clear();	
		} 
	}
	
	
	/// <summary>
	/// Thorn items are created under the stage's thorn layer, 20 at a time.
	/// </summary>
	private ThornItem getThornItemFromPool()
	{
		int count = thornItemPool.Count;
		if (count == 0) 
		{
			for (int i = 0; i < 20; i++) {
				ThornItem item = Common.res.AddChildLocal(m_battle_controller.m_thorn_layer, "UI/Battle/ThornItem").GetComponent<ThornItem>();
				item.gameObject.SetActive(false);
				thornItemPool.Enqueue(item);
			}		
		}
		
		ThornItem thornItem = thornItemPool.Dequeue();
		thornItem.gameObject.SetActive(true);
		return thornItem;
	}
	
	private void putBackToThornItemPool(ThornItem thornItem)
	{
		thornItem.gameObject.SetActive(false);
		thornItem.disposeItem();
		thornItemPool.Enqueue(thornItem);
	}
	
	/// <summary>
	/// Bullets are created under the spore layer, 10 at a time, and setShotHead runs once at
	/// creation, not on every reuse.
	/// </summary>
	private BulletItem getShotItemFromPool()
	{
		int count = sporeShotPool.Count;
		if (count == 0) 
		{
			for (int i = 0; i < 10; i++) {
				BulletItem item = Common.res.AddChildLocal(m_battle_controller.m_spore_layer, "UI/Battle/BulletItem").GetComponent<BulletItem>();
				item.gameObject.SetActive(false);
				item.setShotHead();
				sporeShotPool.Enqueue(item);
			}		
		}
		
		BulletItem shotItem = sporeShotPool.Dequeue();
		shotItem.gameObject.SetActive(true);
		return shotItem;
	}
	
	/// <summary>
	/// Only hides and requeues; unlike the other put-back methods it does not call disposeItem.
	/// </summary>
	private void putBackToShotItemPool(BulletItem bulletitem)
	{
		bulletitem.gameObject.SetActive(false);
		sporeShotPool.Enqueue(bulletitem);
	}
	
	/// <summary>
	/// Unlike the other pools this returns the spore inactive; updateSporeItem turns it on only
	/// after setting its position and data. Each new spore gets the next zdep value as its depth
	/// id.
	/// </summary>
	private SporeItem getSporeItemFromPool()
	{
		int count = sporeItemPool.Count;
		if (count == 0) 
		{
			for (int i = 0; i < 40; i++) {
				SporeItem spore = Common.res.AddChildLocal(m_battle_controller.m_spore_layer, "UI/Battle/SporeItem").GetComponent<SporeItem>();
				spore.gameObject.SetActive(false);
				spore.z_deep_Id = zdep;
				zdep++;
				sporeItemPool.Enqueue(spore);
			}		
		}
		
		SporeItem sporeItem = sporeItemPool.Dequeue();
		sporeItem.gameObject.SetActive(false);
		return sporeItem;
	}
	
	/// <summary>
	/// disposeItem runs before the spore is hidden and requeued.
	/// </summary>
	private void putBackToSporePool(SporeItem sporeItem)
	{
		sporeItem.disposeItem();
		sporeItem.gameObject.SetActive(false);
		sporeItemPool.Enqueue(sporeItem);
	}
	
	/// <summary>
	/// Food comes in batches of 250 under the food layer, and setFoodHead runs once per created
	/// item.
	/// </summary>
	private FoodItem getFoodItemFromPool()
	{
		int count = foodItemPool.Count;
		if (count == 0) 
		{
			for (int i = 0; i < 250; i++) {
				FoodItem food = Common.res.AddChildLocal(m_battle_controller.m_food_layer, "UI/Battle/FoodItem").GetComponent<FoodItem>();
				food.gameObject.SetActive(false);
				food.setFoodHead();
				foodItemPool.Enqueue(food);
			}		
		}
		
		FoodItem foodItem = foodItemPool.Dequeue();
		foodItem.gameObject.SetActive(true);
		return foodItem;
	}
	
	/// <summary>
	/// Only hides and requeues; the mFoodDic entry is removed by the caller.
	/// </summary>
	public void putBackToFoodPool(FoodItem foodItem)
	{
		foodItem.gameObject.SetActive(false);
		foodItemPool.Enqueue(foodItem);
	}
	#endregion

	/// <summary>
	/// Models are looked up here, so notices and Update can use them from the first frame; the
	/// buttons are wired to their click handlers.
	/// </summary>
	private void Awake()
	{
		mBattleModel = Common.facade.RetrieveModel("BattleModel") as BattleModel;
		mInfoModel =  Common.facade.RetrieveModel("InfoModel") as InfoModel;
		mChatModel = Common.facade.RetrieveModel("ChatModel") as ChatModel;
		
		UIEventListener.Get(m_btn_split).onClick = onSplitClick;
		UIEventListener.Get(m_btn_shot).onClick = onShotClick;
		UIEventListener.Get(m_btn_skill).onClick = onSkillClick;
		UIEventListener.Get(m_btn_quit).onClick = onQuitClick;
		UIEventListener.Get(m_btn_set).onClick = onSetClick;
	}
		
	private void onSetClick(GameObject go)
	{
		Common.ui.OpenPopUpWindow("UI/Battle/SettingBattleWin",null,true);
	}
	
	private void onQuitClick(GameObject go)
	{
		Alert.ShowAlert(callQuitBack,Lang.Get("quit_battle_tip"),false);
	}
	
	/// <summary>
	/// The alert passes 1 when the player confirms; only then is the quit request sent and the
	/// request time stamped.
	/// </summary>
	private void callQuitBack(int isOk)
	{
		if (isOk == 1) {
			mBattleModel.DoQuitGameAsk();
			c2gstick = Time.realtimeSinceStartup;
		}
	}
	
	private void onSkillClick(GameObject go)
	{
		mBattleModel.DoCastSkillAsk();
		c2gstick = Time.realtimeSinceStartup;
	}
	
	/// <summary>
	/// Ignores clicks less than 0.2 s apart: a click at 10.15 after one at 10.00 is dropped, one at
	/// 10.25 is sent.
	/// </summary>
	private void onShotClick(GameObject go)
	{
		if (Time.realtimeSinceStartup - lastShotTick < 0.2f) {
			return;
		}
		
		lastShotTick = Time.realtimeSinceStartup;
		mBattleModel.DoShotAsk();
		c2gstick = Time.realtimeSinceStartup;
	}
	
	private void onSplitClick(GameObject go)
	{
		mBattleModel.DoSplitAsk();
		c2gstick = Time.realtimeSinceStartup;
	}

	public IList<string> NotificationList()
	{
		return _noticeList;
	}

	/// <summary>
	/// Frame pushes stamp gs2ctick before they are handled; a session-expiry notice only sets
	/// isShowConfirm, which stops the per-frame battle logic in Update.
	/// </summary>
	public void NotifyHandler(INotification note)
	{
		switch (note.Type)
		{
		case BattleNote.MV_FRAME_INFO_PUSH_SUCC :
			gs2ctick = Time.realtimeSinceStartup;
			onFrameInfoPushSucc();
			break;
		case BattleNote.MV_SPLIT_SUCC :
			onSplitSucc(note.Body);
			break;
		case BattleNote.MV_PLAYER_DEAD_SUCC :
			onPlayerDeadSucc(note.Body);
			break;
		case BattleNote.MV_SHOT_SUCC:
			onShotSucc(note.Body);
			break;
		case BattleNote.MV_GAME_END_SUCC :
			onGameEnd();
			break;
		
		case BattleNote.MV_CAST_SKILL_SUCC :
			onCastSkillSucc();
			break;
		case BattleNote.MV_QUIT_GAME_SUCC :
			onQuitGameSucc();
			break;
		case BattleNote.MV_TEAM_INFO_SUCC :
			onTeamInfoSucc(note.Body as  Dictionary<int,TeamGameRankVO>);
			break;
		case BattleNote.MV_UPDATE_SKILL_BTN_STATE :
			onUpdateSkillBtnState();
			break;
		case BattleNote.MV_BEGIN_PLAY_SUCC :
			onBeginPlaySucc();
			break;
		case GameNote.GAME_NO_CONENTION :
			onNoConention();
			break;
		case BattleNote.MV_VH_MODE_LIFE_INFO_SUCC :
			onVHModeLifeInfoSucc(note.Body as string);
			break;
		case BattleNote.MV_VH_MODE_REWARD_SUCC :
			onVHModeRewardSucc(note.Body);
			break;
		case BattleNote.MV_ROOM_HAS_END :
			onRoomHasEnd();
			break;
		case BattleNote.MV_KILL_INFO_BROAD_CAST :
			onKillInfoBroadCast(note.Body as List<KillInfoMsgVO>);
			break;
		case InfoNote.MV_SESSION_EXPIRE :
			isShowConfirm = true;
			break;
		case BattleNote.VV_RESTART_BATTLE :
			onReStartBattle();
			break;
		case BattleNote.MV_PLAYER_KILL_NUM :
			onPlayerKillNum(note.Body as string);
			break;
		case BattleNote.MV_KILL_NUM_BROAD_CAST :
			onKillNumBroadCast(note.Body as Dictionary<long,VHGameRankInfoVO>);
			break;
		case InfoNote.VV_SHARE_SUCC :
			onShareSucc();
			break;
		case InfoNote.MV_GET_SHARE_COIN_SUCC :
			onGetShareCoinSucc((int)note.Body);
			break;
		case BattleNote.MV_WATCH_NUM_SUCC:
			onWatchNumSucc(note.Body as string);
			break;
		case BattleNote.VV_CIRCLE_CHANGE_SUCC :
			onCircleChangeSucc();
			break;
		}
	}

	/// <summary>
	/// Reads the global switch, where 1 means shown, and applies it to every spore currently on
	/// stage.
	/// </summary>
	private void onCircleChangeSucc()
	{
		bool isShowGPS = (Common.isShowBattleCircle==1)?true:false;
		foreach (var item in mSporeDic.Values) {
			item.setCircle(isShowGPS);
		}
	}

	private void onWatchNumSucc(string num)
	{
		m_txt_watch_count.text = Lang.Get("m_watch_num_tip",num);
		m_txt_watch_count.gameObject.SetActive(true);
	}

	private void onShareSucc()
	{
		mInfoModel.DoGetShareCoinAsk();
	}

	/// <summary>
	/// A count of -1 shows the tip with no amount; any other value is put into the tip text.
	/// </summary>
	private void onGetShareCoinSucc(int count)
	{
		if (count == -1) {
			Common.ui.ShowTips("UI/Common/ShowInfoTip",Lang.Get("m_share_succ_1"));	
		} else {
			Common.ui.ShowTips("UI/Common/ShowInfoTip",Lang.Get("m_share_succ",count));
		}
	}

	/// <summary>
	/// For each id in the broadcast, finds the rank row with that id and sets its count; ids not
	/// shown in the rank list are ignored.
	/// </summary>
	void onKillNumBroadCast(Dictionary<long,VHGameRankInfoVO> vhDic)
	{
		foreach (var tempId in vhDic.Keys) {
			for (int i = 0; i < rankItemList.Count; i++) {
				var item = rankItemList[i];
				if (item.id == tempId) {
					item.num = vhDic[tempId].killNum;
					break;
				}
			}
		}
	}

	/// <summary>
	/// The first value of a battle is written with one colour tag and no animation; later values
	/// use another tag and scale up to 1.5 over 0.5 s, and finishTw then starts the way back.
	/// </summary>
	void onPlayerKillNum(string kill)
	{
		if (isFirstSetKill) {
			isFirstSetKill = false;
			m_txt_gs_kill.text = "[ffffff]" + Lang.Get("m_gs_kill_tip",kill) +"[-]";
		} else {
			m_txt_gs_kill.text = "[00ff00]" + Lang.Get("m_gs_kill_tip",kill) +"[-]";
			TweenScale ts = TweenScale.Begin(m_txt_gs_kill.gameObject,0.5f,new Vector3(1.5f,1.5f,1.5f));
			ts.eventReceiver = gameObject;
			ts.callWhenFinished = "finishTw";
		}
	}

	/// <summary>
	/// Scales the label back to 1 over 0.5 s, and finishTwBack runs when that ends.
	/// </summary>
	private void finishTw()
	{
		TweenScale ts1 = TweenScale.Begin(m_txt_gs_kill.gameObject,0.5f,Vector3.one);
		ts1.eventReceiver = gameObject;
		ts1.callWhenFinished = "finishTwBack";
	}

	/// <summary>
	/// Swaps the highlight colour tag back to the one used for the first value, ending the
	/// animation cycle.
	/// </summary>
	private void finishTwBack()
	{
		m_txt_gs_kill.text = m_txt_gs_kill.text.Replace("[00ff00]","[ffffff]");
	}

	/// <summary>
	/// Uses clearBattleInfo instead of clearBattleWin, so the stage controller and its room walls
	/// stay and initGame does not rebuild them.
	/// </summary>
	private void onReStartBattle()
	{
		clearBattleInfo();
		startGame();
	}

	/// <summary>
	/// Entries are skipped unless both the killer and the victim are in playerDic; the content is a
	/// format string that gets the coloured killer name as {0} and the victim name as {1}.
	/// </summary>
	private void onKillInfoBroadCast(List<KillInfoMsgVO> list)
	{
		for (int i = 0; i < list.Count; i++) {
			var killvo = list[i];
			if (mBattleModel.playerDic.ContainsKey(killvo.huntId) && mBattleModel.playerDic.ContainsKey(killvo.deadId)) {
				string killname = "[BEFF14]" + mBattleModel.playerDic[killvo.huntId].nick +"[-]";
				string dealname = "[FF9182]" + mBattleModel.playerDic[killvo.deadId].nick +"[-]";
				string msg = string.Format(killvo.content,killname,dealname);
				MsgBroadcastItem item = getMsgBroadItemFromPool();
				int realy = msgItemList.Count * 30;
				item.transform.localPosition = new Vector3(0,realy,0);
				// When the message hides, its item goes back to the pool, which may reset the
				// stacking offset.
				item.setItem(msg,(callbackhide) =>{
					putBackToMsgBroadcastItemPool(item);		
				});
				msgItemList.Add(item);
			}
		}
	}
	
	void killCallBack()
	{
	}

	private void onRoomHasEnd()
	{
		onQuitGameSucc();
	}
	
	/// <summary>
	/// Started by name so OnHide can stop it by name.
	/// </summary>
	private void onVHModeRewardSucc(object data)
	{
		StartCoroutine("waitQuitVH", data);
	}

	/// <summary>
	/// Waits 2 s, tears the battle window down, reconnects to the login server with IsGameEndLogin
	/// set, then opens the reward popup with the notice data.
	/// </summary>
	IEnumerator waitQuitVH(object data)
	{
		yield return new WaitForSeconds(2f);
		clearBattleWin();
		mInfoModel.IsGameEndLogin = true;
		mInfoModel.DoLinkLoginServer();
		Common.ui.OpenPopUpWindow("UI/Battle/VHModeRewardPop",data,true);
	}
	
	private void onVHModeLifeInfoSucc(string life)
	{
		m_txt_gs_times.text = Lang.Get("m_gs_lift_tip",life);
	}
	
	private void onNoConention()
	{
		onReLogin();
	}
	
	/// <summary>
	/// A full tear-down including the stage controller, so initGame builds a new one sized to the
	/// current roomX and roomY.
	/// </summary>
	private void onBeginPlaySucc()
	{
		clearBattleWin();
		startGame();
	}
	
	/// <summary>
	/// Updates the member count on matching team rows and hides any row whose team size has dropped
	/// to 0.
	/// </summary>
	private void onTeamInfoSucc(Dictionary<int,TeamGameRankVO> teamChange)
	{
		foreach (var tempId in teamChange.Keys) {
			for (int i = 0; i < rankItemList.Count; i++) {
				var item = rankItemList[i];
				if (item.id == tempId) {
					item.num = teamChange[tempId].size;
					if (item.num == 0) {
						item.gameObject.SetActive(false);
					}
					break;
				}
			}
		} 
	}

	/// <summary>
	/// Clears queued battle messages and sets isShowConfirm, so Update stops checking for a timeout
	/// until the player confirms and onReConnect clears it.
	/// </summary>
	private void onReLogin()
	{
		Common.gServer.clearMsgInBattle();
		isShowConfirm = true;
		Confirm.ShowConfirm(onReConnect, Lang.Get("txt_loss_connect"), Lang.Get("txt_reconnect"));
	}
	
	private void onReConnect()
	{
		mBattleModel.DoBattleReLogin();
		isShowConfirm = false;
	}

	/// <summary>
	/// Reconnects to the login server and switches to the main window.
	/// </summary>
	private void onQuitGameSucc()
	{
		mInfoModel.DoLinkLoginServer();
		Common.ui.SwitchWin("UI/Main/MainUIWin",null,true,false);
	}

	private void onCastSkillSucc()
	{
		setSkillCd();
	}

	/// <summary>
	/// Players go to the battle result window; spectators get a tip and return to the main window.
	/// </summary>
	private void onGameEnd()
	{
		mInfoModel.IsGameEndLogin = true;
		mInfoModel.DoLinkLoginServer();
		//关闭战场，直接跳到战场结算界面
		if (!mBattleModel.isWatchGame) {
			Common.ui.SwitchWin("UI/Battle/BattleOverWin", null,true,false);
		} else {
			Common.ui.ShowTips("UI/Common/ShowInfoTip",Lang.Get("m_show_game_end"));
			Common.ui.SwitchWin("UI/Main/MainUIWin", null,true,false);
		}
	}

	private void onShotSucc(object data)
	{
		List<SporeMoveVO> list = data as List<SporeMoveVO>;
		for (int i = 0; i < list.Count; i++) {
			SporeMoveVO vo = list[i];
			shotItem(vo);
		}
	
	}

	/// <summary>
	/// When watching, only the dead marker is shown. Otherwise c2gstick is set to 0, which turns
	/// off the timeout check; a gs room re-enters after a delay, and other rooms open the game-over
	/// popup.
	/// </summary>
	private void onPlayerDeadSucc(object data)
	{
		if (mBattleModel.isWatchGame) {
			//show dead info
			m_go_watch_dead.SetActive(true);
		} else {
			c2gstick = 0;
			if (mBattleModel.lastRoomType == ERoomType.gs) {
				StartCoroutine("waitQuitEnter");
			} else {
				Common.ui.OpenPopUpWindow("UI/Battle/GameOverPop",data,true);
			}
		}
	}

	/// <summary>
	/// After 2 s, asks to enter a room again only if gsLife is still above zero.
	/// </summary>
	IEnumerator waitQuitEnter()
	{
		yield return new WaitForSeconds(2f);
		if (mBattleModel.gsLife > 0) {
			mBattleModel.DoEnterRoomAsk(false);
		}
	}

	/// <summary>
	/// The notice body is a Hashtable whose changeSporeList entry holds the changed spores.
	/// </summary>
	private void onSplitSucc(object data)
	{
		Hashtable hash = data as Hashtable;
		List<SporeMoveVO> list = hash["changeSporeList"] as List<SporeMoveVO>;
		
		for (int i = 0; i < list.Count; i++) {
			SporeMoveVO vo = list[i];
			splitItem(vo);
		}
	}

	
	private void shotItem(SporeMoveVO vo)
	{		
	}
	
	private void splitItem(SporeMoveVO vo)
	{
	}
	
	/// <summary>
	/// Applies one frame in a fixed order: labels and ranks, new spores, food and bullets, then eat
	/// and absorb tweens, thorn updates and removals, spore changes, skills, and finally removal of
	/// vanished balls, bullets and team markers.
	/// </summary>
	private void onFrameInfoPushSucc()
	{	
		//set user info
		if (selfweight != mBattleModel.selfWeight) {
			// The weight is shown as its plain numeric string.
			selfweight = mBattleModel.selfWeight;
			m_txt_weight.text = selfweight+string.Empty;
		}
		
		setInfo(mBattleModel.rankList);
		
		// Spores entering view are created from the pool (isAdd true) and placed at their position
		// at once.
		for (int i = 0; i < mBattleModel.addInSightSporeList.Count; i++) {
			SporeMoveVO vo = mBattleModel.addInSightSporeList[i];
			updateSporeItem(vo,true);
		}
		
		for (int i = 0; i < mBattleModel.addFoodList.Count; i++) {;
			FoodVO vo = mBattleModel.addFoodList[i];
			addFoodItem(vo);
		}
			
		for (int i = 0; i < mBattleModel.viewBullet.Count; i++) {
			BulletVO vo = mBattleModel.viewBullet[i];
			updateBulletItem(vo);
		}
		
		// Each spore eaten by a visible hunter tweens to the hunter's current position and is
		// recycled when the tween ends; it leaves mSporeSelfItemDic at once, while mSporeDic keeps
		// it until SporeTweenBack runs.
		foreach (var hunterId in mBattleModel.hunterPlayers.Keys) {
			if (mSporeDic.ContainsKey(hunterId)) {
				Vector2 p = mSporeDic[hunterId].transform.localPosition;
				for (int i = 0; i < mBattleModel.hunterPlayers[hunterId].Count; i++) {
					int id = mBattleModel.hunterPlayers[hunterId][i];
					if (mSporeDic.ContainsKey(id)) {
						SporeItem eatenItem = mSporeDic[id];
						targetTweenTo(eatenItem.gameObject,p,fun_tween_pos_spore);
						if (mSporeSelfItemDic.ContainsKey(id)) {
							mSporeSelfItemDic.Remove(id);
						}
					}
				}
			}
		}
		
		//bullets spore
		foreach (var ballId in mBattleModel.feedBallsBullets.Keys) {
			if (mSporeDic.ContainsKey(ballId)) {
				Vector2 p = mSporeDic[ballId].transform.localPosition;
				for (int i = 0; i < mBattleModel.feedBallsBullets[ballId].Count; i++) {
					int bulletId = mBattleModel.feedBallsBullets[ballId][i];
					if (mBulletDic.ContainsKey(bulletId)) {
						BulletItem bulletItem = mBulletDic[bulletId];
						targetTweenTo(bulletItem.gameObject,p,fun_tween_pos_bullet);
					}
				}
			}
		}
		
		// Bullets absorbed by a thorn tween to the thorn's position.
		foreach (var thornId in mBattleModel.feedTrapsBullets.Keys) {
			Vector2 p = mThornDic[thornId].transform.localPosition;
			List<int> bullets = mBattleModel.feedTrapsBullets[thornId];
			for (int i = 0; i < bullets.Count; i++) {
				int bulletId = bullets[i];
				if (mBulletDic.ContainsKey(bulletId)) {
					BulletItem bulletItem = mBulletDic[bulletId];
					targetTweenTo(bulletItem.gameObject,p,fun_tween_pos_bullet);
				}
			}	
		}
		
		// If the eater is on stage, each eaten food tweens to it and returns to the pool on
		// arrival; otherwise, in the else branch, the food is recycled at once.
		foreach (var hunterId in mBattleModel.hunterFoods.Keys) {
			List<int> foodList = mBattleModel.hunterFoods[hunterId];
			if (mSporeDic.ContainsKey(hunterId)) {
				SporeItem spore = mSporeDic[hunterId];
				Vector2 p = spore.transform.localPosition;
				for (int i = 0; i < foodList.Count; i++) {
					int foodId = foodList[i];
					FoodItem foodItem;
					if (mFoodDic.ContainsKey(foodId)) {
						foodItem = mFoodDic[foodId];
						targetTweenTo(foodItem.gameObject,p,fun_tween_pos_food);
					}
				} 
			} else {
				//比较危险的行为因为食物超过一定距离（eatType == 4）的可能使直接删除所以先走一部分来确保安全
				for (int i = 0; i < foodList.Count; i++) {
					int foodId = foodList[i];
					FoodItem foodItem;
					if (mFoodDic.ContainsKey(foodId)) {
						foodItem = mFoodDic[foodId];
						foodTweenBack(foodItem);
					}
				}
			}
		}
					
		// Adds unseen thorns and moves known ones toward their new position.
		for (int i = 0; i < mBattleModel.updateThornList.Count; i++) {
			ThornVO vo = mBattleModel.updateThornList[i];
			updateThornItem(vo);
		}
				
		// Removed thorns go back to their pool; unknown ids are ignored.
		for (int i = 0; i < mBattleModel.thornRemoveList.Count; i++) {
			int thornId = mBattleModel.thornRemoveList[i];
			if (mThornDic.ContainsKey(thornId)) {
				ThornItem thornItem = mThornDic[thornId];
				putBackToThornItemPool(thornItem);
				mThornDic.Remove(thornId);
			}
		}

		
		// Changed spores must already be in mSporeDic, and their player must be in playerDic,
		// because the update path reads both with the indexer.
		for (int i = 0; i < mBattleModel.changeSporeList.Count; i++) {
			SporeMoveVO vo = mBattleModel.changeSporeList[i];
			updateSporeItem(vo,false);
		}
		
		for (int i = 0; i < mBattleModel.skillList.Count; i++) {
			updateSkill(mBattleModel.skillList[i]);
		}


		// Vanished balls return to the spore pool and leave both the spore and self dictionaries.
		for (int i = 0; i < mBattleModel.disappearBalls.Count; i++) {
			int id = mBattleModel.disappearBalls[i];
			putBackToSporePool(mSporeDic[id]);
			mSporeDic.Remove(id);
			
			if (mSporeSelfItemDic.ContainsKey(id)) {
				mSporeSelfItemDic.Remove(id);
			}
		}
		
		for (int i = 0; i < mBattleModel.disappearBulltes.Count; i++) {
			int bulletId = mBattleModel.disappearBulltes[i];
			if (mBulletDic.ContainsKey(bulletId)) {
				putBackToShotItemPool(mBulletDic[bulletId]);
				mBulletDic.Remove(bulletId);
			}
		}
		
		//check the disappear team
		List<long> removeTeamIdList = new List<long>();
		// Ids whose role is no longer in teamDireList are first collected into a list, because
		// removing entries from a dictionary while enumerating it throws.
		foreach (var roleId in mTeamDireItemDic.Keys) {
			bool isExit = false;
			for (int i = 0; i < mBattleModel.teamDireList.Count; i++) {
				if(mBattleModel.teamDireList[i].roleId == roleId)
				{
					isExit = true;
					break;
				}
			}
			
			if (!isExit) {
				removeTeamIdList.Add(roleId);
			}
		}
		
		for (int i = 0; i <removeTeamIdList.Count; i++) {
			long roleId = removeTeamIdList[i];
			putBackToTeamDireItemPool(mTeamDireItemDic[roleId]);
			mTeamDireItemDic.Remove(roleId);
		}

		for (int i = 0; i < mBattleModel.teamDireList.Count; i++) {
			updateTeamDirItem(mBattleModel.teamDireList[i]);
		}
	}
		
	/// <summary>
	/// Reuses the role's existing marker or takes one from the pool, then stores the new data and
	/// shows it.
	/// </summary>
	private void updateTeamDirItem(TeamDireVO tvo)
	{
		TeamDireItem item;
		if (mTeamDireItemDic.ContainsKey(tvo.roleId)) {
			item = mTeamDireItemDic[tvo.roleId];	
		} else {
			item = getTeamDireItemFromPool();
		}
		item.vo = tvo;
		mTeamDireItemDic[tvo.roleId] = item;				
		item.gameObject.SetActive(true);
	}
	
	/// <summary>
	/// Skill data for ball ids not on stage is ignored.
	/// </summary>
	private void updateSkill(SkillInfoVO svo)
	{
		if (mSporeDic.ContainsKey(svo.ballId)) {
			SporeItem item = mSporeDic[svo.ballId];
			item.setSkill(svo);
		}
	}

	
	/// <summary>
	/// Depth is −r×10 minus z_deep_Id×0.0001, so radius sets the main order and the id separates
	/// equal radii; r=5 with id 3 gives −50.0003.
	/// </summary>
	private void updateSporeItem(SporeMoveVO vo,bool isAdd)
	{
		SporeItem item;
		PlayerVO player;
		float z = -vo.r * 10;
		if (!isAdd) {
			item = mSporeDic[vo.id];
			
			player = mBattleModel.playerDic[vo.playerId];

			z -= item.z_deep_Id * 0.0001f;
			
		} else {
			item = getSporeItemFromPool();
			// If the owner is unknown, setInfoErr is used instead of player data.
			if (!mBattleModel.playerDic.ContainsKey(vo.playerId)) {
				item.setInfoErr();
			} else {
				player = mBattleModel.playerDic[vo.playerId];
				item.setInfo(player);
			}
			z -= item.z_deep_Id * 0.0001f;
			// A new spore is placed at its position at once and its scale layer starts at zero;
			// known spores only get a new target through setNextVector.
			item.transform.localPosition = new Vector3(vo.x,vo.y,z);
			item.m_scale_layer.transform.localScale = Vector3.zero;
		}
		item.vo = vo;
		item.setNextVector(new Vector3(vo.x,vo.y,z));
		
		
		// Every spore is stored by id, and spores owned by the player's own role are also kept in
		// mSporeSelfItemDic for the camera and steering.
		mSporeDic[vo.id] = item;
		if (vo.playerId == mBattleModel.selfRoleId) {
			mSporeSelfItemDic[vo.id] = item;
		}

		item.gameObject.SetActive(true);
	}
	
	/// <summary>
	/// Bullets use a fixed depth of −280; new ones are placed at once and known ones get a new
	/// target.
	/// </summary>
	private void updateBulletItem(BulletVO vo)
	{
		BulletItem item;
		if (mBulletDic.ContainsKey(vo.id)) {
			item = mBulletDic[vo.id];
		} else {
			item = getShotItemFromPool();
			item.transform.localPosition = new Vector3(vo.x,vo.y,-280);
		}
		item.vo = vo;
		item.setNextVector(new Vector3(vo.x,vo.y,-280));
		mBulletDic[vo.id] = item;
		item.gameObject.SetActive(true);
	}
	
	/// <summary>
	/// Reuses the existing view for a known id or takes one from the pool, then gives it the new
	/// data; no position is set here.
	/// </summary>
	private void addFoodItem(FoodVO vo)
	{
		FoodItem item;
		
		if (mFoodDic.ContainsKey(vo.id)) {
			item = mFoodDic[vo.id];
		} else {
			item = getFoodItemFromPool();
		}
		item.vo = vo;
		mFoodDic[vo.id] = item;
		item.gameObject.SetActive(true);
	}
	
	/// <summary>
	/// Thorn depth uses −r×10, like spores but without the id tiebreak.
	/// </summary>
	private void updateThornItem(ThornVO vo)
	{
		ThornItem item;
		
		if (mThornDic.ContainsKey(vo.id)) {
			item = mThornDic[vo.id];
		} else {
			item = getThornItemFromPool();
			item.transform.localPosition = new Vector3(vo.x,vo.y,-vo.r*10);
		}
		
		item.vo = vo;
		item.setNextVector(new Vector3(vo.x,vo.y,-vo.r*10));
		mThornDic[vo.id] = item;
		item.gameObject.SetActive(true);
	}

	/// <summary>
	/// Closes the team add-member popup, hides the spectator count and marks the global in-battle
	/// flag before starting.
	/// </summary>
	public override void OnShow(System.Object data = null)
	{
		Common.ui.ClosePopUpWinByName("UI/Battle/TeamBattleAddMumberWin");
		m_txt_watch_count.gameObject.SetActive(false);
		Common.isInBattleWin = true;
		startGame();
	}

	/// <summary>
	/// Resets labels, shot debounce, rank children and both timing stamps, then builds the stage;
	/// in battle-test mode the stage controller is hidden.
	/// </summary>
	private void startGame()
	{
		zdep = 1;

		m_txt_weight.text = string.Empty;

		m_txt_gs_times.text = string.Empty;
		m_txt_gs_kill.text = string.Empty;
		m_txt_watch_count.text = string.Empty;
		m_go_watch_dead.SetActive(false);

		lastShotTick = 0;
		
		MyTools.DestroyChildren(m_list_rank.gameObject);		
		//battle stage init
		c2gstick = 0;
		gs2ctick = 0;
		
		m_easytouch_layer.SetActive(false);
		
		initGame();
		
		setTime();
		
		setSkillCd();
		

		if (Common.res.isBattleTest) {
			m_battle_controller.gameObject.SetActive(false);
		} else {
			m_battle_controller.gameObject.SetActive(true);
		}
		
	}
	
	/// <summary>
	/// Stops both delayed coroutines first, so neither can run after the window is hidden, then
	/// tears down and closes related popups.
	/// </summary>
	public override void OnHide()
	{		
		StopCoroutine("waitQuitEnter");
		StopCoroutine("waitQuitVH");
		
		Common.isInBattleWin = false;
		
		clearBattleWin();
		Common.ui.ClosePopUpWinByName("UI/Common/Confirm");
		Common.ui.ClosePopUpWinByName("UI/Battle/GameOverPop");
		Common.ui.ClosePopUpWinByName("UI/Battle/VHModeRewardPop");
	}
	
	//clear the Battle Win
	private void clearBattleWin()
	{			
		// clearBattleInfo runs first because it clears the food, thorn and spore layers only while
		// m_battle_controller is still set; after that the controller is destroyed, so the next
		// initGame builds a new one.
		clearBattleInfo();
		//destroy the battle controller
		if (m_battle_controller != null) {
			MyTools.Destroy(m_battle_controller.gameObject);
			m_battle_controller = null;
		}
	}
	
	//clear the battle info
	private void clearBattleInfo()
	{		
		// Resets all per-battle state; the pools are disposed before the dictionaries are cleared,
		// and the static stageScale returns to 1.
		isFirstSetKill = true;

		m_txt_weight.text = string.Empty;

		m_txt_gs_times.text = string.Empty;
		m_txt_gs_kill.text = string.Empty;
		m_txt_watch_count.text = string.Empty;

		m_go_watch_dead.SetActive(false);

		isfisrtTime = true;

		stageScale = 1;

		isShowConfirm = false;

		lastShotTick = 0f;
		//dispose pool
		disposePool();
		
		mSporeDic.Clear();

		mSporeSelfItemDic.Clear();
		
		mFoodDic.Clear();
		
		mThornDic.Clear();

		mBulletDic.Clear();

		msgItemList.Clear();

		MyTools.DestroyChildren(m_team_layer);
		mTeamDireItemDic.Clear();
		//destory touch layer
		MyTools.DestroyChildren(m_touch_layer);
		moveController = null;
		
		
		clearPos();
		lastSendTime = 0;
		c2gstick = 0;
		gs2ctick = 0;


		skillCdtime = 0;
		isSkillCdUpdate = false;

		lefttime = 0;
		selfweight = 0;
		isUpdateLeftTime = false;
		
		rankItemList.Clear();

		curPosVec = Vector2.zero;
		playerCenterVec = Vector2.zero;
		scaleVec3 = Vector3.zero;
		posVec3 = Vector3.zero;
		
		MyTools.DestroyChildren(m_layer_msg);
		MyTools.DestroyChildren(m_list_rank.gameObject);
		
		// Destroys everything left under the stage layers, active items included, since they are
		// only tracked in the now-cleared dictionaries.
		if (m_battle_controller != null) {
			MyTools.DestroyChildren(m_battle_controller.m_food_layer);
			MyTools.DestroyChildren(m_battle_controller.m_thorn_layer);
			MyTools.DestroyChildren(m_battle_controller.m_spore_layer);
		}
	}

	//dispose the pools
	private void disposePool()
	{
		// Static caches on the item types are cleared together with the pools.
		SporeItem.roleSpriteTempDic.Clear();
		SporeItem.skeTempDic.Clear();

		FoodItem.picFood1 = null;
		FoodItem.picFood2 = null;
		FoodItem.picFood3 = null;
		BulletItem.picHead = null;

		// Each pooled item is dequeued and disposed until its queue is empty; the same is done for
		// all six pools.
		while (sporeShotPool.Count > 0) {
			BulletItem item = sporeShotPool.Dequeue();
			item.disposeItem();
		}
		sporeShotPool.Clear();
		
		while (sporeItemPool.Count > 0) {
			SporeItem item = sporeItemPool.Dequeue();
			item.disposeItem();
		}
		sporeItemPool.Clear();

		while (foodItemPool.Count > 0) {
			FoodItem item = foodItemPool.Dequeue();
			item.disposeItem();
		}
		foodItemPool.Clear();
		
		
		while (thornItemPool.Count > 0) {
			ThornItem item = thornItemPool.Dequeue();
			item.disposeItem();
		}
		thornItemPool.Clear();

		
		while (msgBroadcastItemPool.Count > 0) {
			MsgBroadcastItem item = msgBroadcastItemPool.Dequeue();
			item.disposeItem();
		}
		msgBroadcastItemPool.Clear();

		while (teamDireItemPool.Count > 0) {
			TeamDireItem item = teamDireItemPool.Dequeue();
			item.disposeItem();
		}

		teamDireItemPool.Clear();

		// Depth ids start again at 1 for the spores created next.
		zdep = 1;
	}
	
	//clear the pos
	private void clearPos()
	{
		// Clears steering state; because isStart becomes false, checkNext stays idle until a new
		// move request is sent.
		dx = 0;
		dy = 0;
		tox = 0;
		toy = 0;
		
		lastSendDx = 0;
		lastSendDy = 0;
		lastTox = 0;
		lastToy = 0;
		isStart = false;
	}
	
	//init the battle 
	private void initGame()
	{	
		// Drops any joystick, then creates the stage controller if needed, with walls and
		// background sized from the model's room size.
		clearPos();
		MyTools.DestroyChildren(m_touch_layer);
		moveController = null;
		
		if (m_battle_controller == null) {
			m_battle_controller = Common.res.AddChildLocal(Common.ui.mBattleRoot, "UI/Battle/BattleStageController").GetComponent<BattleStageController>();
			// Walls sit at ±half the room size and are 5 units thick; a 6000×4000 room puts the
			// top wall at y=2000 and scales it to 6000×5.
			m_battle_controller.m_bottom_go.transform.localPosition = new Vector3(0,-mBattleModel.roomY/2,0);
			m_battle_controller.m_top_go.transform.localPosition = new Vector3(0,mBattleModel.roomY/2,0);
			m_battle_controller.m_left_go.transform.localPosition = new Vector3(-mBattleModel.roomX/2,0,0);
			m_battle_controller.m_right_go.transform.localPosition = new Vector3(mBattleModel.roomX/2,0,0);
			m_battle_controller.m_bottom_go.transform.localScale = new Vector3(mBattleModel.roomX,5,0);
			m_battle_controller.m_top_go.transform.localScale = new Vector3(mBattleModel.roomX,5,0);
			m_battle_controller.m_left_go.transform.localScale = new Vector3(5,mBattleModel.roomY,0);
			m_battle_controller.m_right_go.transform.localScale = new Vector3(5,mBattleModel.roomY,0);
			m_battle_controller.m_quad_go.transform.localScale = new Vector2(mBattleModel.roomX,mBattleModel.roomY);
			// The background tiles once per 60 units, truncated: a 6000×4000 room gives a 100×66
			// texture scale.
			int x = (int)(mBattleModel.roomX/60f);
			int y = (int)(mBattleModel.roomY/60f);
			m_battle_controller.m_quad_go.GetComponent<MeshRenderer>().material.SetTextureScale("_MainTex",new Vector2(x,y));
			m_battle_controller.m_quad_go.GetComponent<MeshRenderer>().material.SetTextureOffset("_MainTex",new Vector2(0,0));
		}
		
		m_easytouch_layer.SetActive(true);
	}

	/// <summary>
	/// Spectators never get the skill button; players get it only when their equipped id is not −1
	/// and that equipment's static type is 1; then the shot and split buttons are updated.
	/// </summary>
	private void onUpdateSkillBtnState()
	{
		//デフォルトスキルはNUL
		if (mBattleModel.isWatchGame) {
			m_btn_skill.SetActive(false);
		} else {
			// Expects the player's own role to be in playerDic and its equipId, when not −1, to be
			// in the static equip table.
			int skillId = mBattleModel.playerDic[mBattleModel.selfRoleId].equipId;
			if (skillId == -1) {
				m_btn_skill.SetActive(false);
			} else if (StaticDataModel.mStaticEquipDic[skillId].type == 1) {
				m_btn_skill.SetActive(true);	
			} else {
				m_btn_skill.SetActive(false);
			}
		}
		setBtn();
	}

	#region tween callback
	//move the game object
	private void targetTweenTo(GameObject targetgo,Vector2 toPos,string callWhenFinished = "",float duration = 0.1f)
	{
		// Any key other than the three tween constants does nothing.
		switch (callWhenFinished) {
			case fun_tween_pos_food:
			FoodItem fooditem = targetgo.GetComponent<FoodItem>();
			fooditem.tweenToTarget (toPos, (callbackfood) => {
				foodTweenBack(fooditem);		
			});
			break;
			case fun_tween_pos_spore:
			SporeItem item = targetgo.GetComponent<SporeItem>();
			item.tweenToTarget(toPos,(callbackspore)=>{
				SporeTweenBack(item);
			});
			break;
			case fun_tween_pos_bullet:
			BulletItem bulletitem = targetgo.GetComponent<BulletItem>();
			bulletitem.tweenToTarget(toPos,(callbackbullet)=>{
				BulletTweenBack(bulletitem);
			});
			break;
			default:
			break;
		}
	}

	/// <summary>
	/// The id is read before the item is returned to the pool so the right dictionary entry can be
	/// removed.
	/// </summary>
	private void foodTweenBack(FoodItem fooditem)
	{
		//put food back to pool
		int foodId = fooditem.vo.id;
		putBackToFoodPool(fooditem);
		mFoodDic.Remove(foodId);
	}
	
	private void SporeTweenBack(SporeItem item)
	{	
		int itemId = item.vo.id;
		putBackToSporePool(item);
		
		mSporeDic.Remove(itemId);
	}
	
	private void BulletTweenBack(BulletItem item)
	{
		int id = item.vo.id;
		putBackToShotItemPool(item);
		mBulletDic.Remove(id);
	}
	#endregion

	/// <summary>
	/// Smallest distance from any own spore to the given point; with no own spores it returns
	/// 9999999. Each id in selfSporeList must be in mSporeSelfItemDic.
	/// </summary>
	public float getCurrentNearest(Vector2 targetpos)
	{
		float minDis = 9999999f;
		for (int i = 0; i < mBattleModel.selfSporeList.Count; i++) {
			SporeMoveVO vo = mBattleModel.selfSporeList[i];
			SporeItem item = mSporeSelfItemDic[vo.id];

			Vector3 p = item.transform.localPosition;
			curPosVec.x = p.x;
			curPosVec.y = p.y;
			float d = Vector2.Distance(curPosVec,targetpos);
			if (d < minDis) {
				minDis = d;
			}
		}
		return minDis;
	}
	
	/// <summary>
	/// Bounding box of own spores grown by 1.5×radius each way; one spore at (100,50) with r=20
	/// gives 60×60 and centre (100,50). Returns zero, leaving the centre unchanged, when there are
	/// no own spores.
	/// </summary>
	public Vector2 getMaxDistance()
	{
		Vector2 maxDis = Vector2.zero;
		
		Vector3 p;

		float maxX = int.MinValue;
		float maxY = int.MinValue;
		float minX = int.MaxValue;
		float minY = int.MaxValue;

		if(mBattleModel.selfSporeList.Count <= 0){
			return maxDis;
		}


		for (int i = 0; i < mBattleModel.selfSporeList.Count; i++) {
			SporeMoveVO vo = mBattleModel.selfSporeList[i];
			SporeItem item = mSporeSelfItemDic[vo.id];
			
			p = item.transform.localPosition;

			float x = p.x + vo.r*1.5f;
			float y = p.y + vo.r*1.5f;

			float x1 = p.x - vo.r*1.5f;
			float y1 = p.y - vo.r*1.5f;

			if ( x > maxX ) {
				maxX = x;
			}
			if ( y > maxY ) {
				maxY = y;
			}
			if ( x1 < minX ) {
				minX = x1;
			}
			if ( y1 < minY ) {
				minY = y1;
			}
		}

		float disX = maxX - minX;
		float disY = maxY - minY;

		playerCenterVec = new Vector2((maxX + minX)*0.5f,(maxY + minY)*0.5f);

		maxDis.x = disX;
		maxDis.y = disY;

		return maxDis;
	}
	
	private float checkStateScale()
	{
		float scale;
		// The shorter screen side scaled to a 640-high reference: 1136×640 gives 640, and
		// 2048×1536 gives 1536×640/1536 = 640.
		int standardLen = (int)(Mathf.Min(Screen.width,Screen.height) * (640.0f/Screen.height));
		
		Vector2 p = getMaxDistance();
		float maxp = p.x > p.y ? p.x : p.y;
		
		// With standardLen 640 and a spread of 200: newMax = 240+500 = 740, scale = 640/740 ≈
		// 0.865.
		int newMax = Mathf.CeilToInt(maxp*scaleScreen) + scaleScreenAdd;
		
		scale = standardLen*1.0f/newMax;

		//test item
		m_battle_controller.m_test.GetComponent<UISprite>().width = newMax;
		m_battle_controller.m_test.GetComponent<UISprite>().height = newMax;

		return scale;
	}
			
	//with player
	private void followPlayer()
	{	
		// Does nothing without own spores, leaving the stage where it was.
		if(mBattleModel.selfSporeList.Count <= 0){
			return;
		}

		//follow user controller
		Vector2 t = playerCenterVec;
		
		float x = t.x; 
		float y = t.y; 

		//get last pos
		Vector3 lastPos = m_battle_controller.m_follow_layer.transform.localPosition;
		// The star background scroll speed follows the gap between the target and the current
		// offset, at 0.00005 per unit.
		float scrollX = (-x - lastPos.x )*0.00005f;
		float scrollY = (-y - lastPos.y )*0.00005f;

		m_scrollStar.scrollSpeed.x = -scrollX;
		m_scrollStar.scrollSpeed.y = -scrollY;

		// Moves 10% of the way to the negated centre each frame: from 0 toward a centre of x=200
		// gives −20, then −38.
		x = lastPos.x + (-x - lastPos.x)*0.1f;//lastpos
		y = lastPos.y + (-y - lastPos.y)*0.1f;//last
				
		float s = checkStateScale();

		float laststate = m_battle_controller.m_scale_layer.transform.localScale.x;

		// Zoom eases 10% per frame as well: from 1 toward 0.865 gives 0.9865.
		s = laststate + (s - laststate)*0.1f;

		stageScale = s;

		scaleVec3.x = s;
		scaleVec3.y = s;
		scaleVec3.z = s;

		posVec3.x = x;
		posVec3.y = y;
		posVec3.z = 0;

		m_battle_controller.m_scale_layer.transform.localScale = scaleVec3;
	
		m_battle_controller.m_follow_layer.transform.localPosition = posVec3;

		m_battle_controller.m_test.transform.localPosition = new Vector3(t.x,t.y,0);
	}
	
	/// <summary>
	/// Counts down the timer and cooldown labels, then, while in battle with no confirm shown,
	/// checks for a timeout, follows the camera and handles input for players.
	/// </summary>
	private void Update()
	{		
		if (isUpdateLeftTime) {
			if (lefttime > 0) {
				setTime();
			} else {
				isUpdateLeftTime = false;
				m_txt_time.text = string.Empty;
			}
		}
		
		if (isSkillCdUpdate) {
			if (skillCdtime > 0) {
				setSkillCd();
			} else {
				isSkillCdUpdate = false;
				m_txt_skillcd.text = string.Empty;
			}
		}
		
		if (mBattleModel.isInBattle && !isShowConfirm) {
			// Fires only after a request has been stamped: a frame at 100.0 and a request at 111.0
			// give 11 > 10, so the reconnect prompt opens.
			if (c2gstick - gs2ctick > 10f && c2gstick != 0) {
				onReLogin();
			}
			
			followPlayer();
			
			if (!mBattleModel.isWatchGame) {
				if (Input.GetKeyDown(KeyCode.Q)) {
					
					// A Q press within 0.2 s of the last shot returns from Update entirely, so the
					// rest of this frame's input is skipped.
					if (Time.realtimeSinceStartup - lastShotTick < 0.2f) {
						return;
					}
					
					lastShotTick = Time.realtimeSinceStartup;
					mBattleModel.DoShotAsk();
					c2gstick = Time.realtimeSinceStartup;
				}
				
				if (Input.GetKeyDown(KeyCode.W)) {
					mBattleModel.DoSplitAsk();
					c2gstick = Time.realtimeSinceStartup;
				}
				
				if (Input.GetKeyDown(KeyCode.E)) {
					mBattleModel.DoCastSkillAsk();
					c2gstick = Time.realtimeSinceStartup;
				}
				
				if (Input.GetKeyDown(KeyCode.R)) {
					mBattleModel.DoQuitGameAsk();
					c2gstick = Time.realtimeSinceStartup;
				}

				// Touches that hit a UI element stop the rest of Update, so buttons do not move
				// the joystick, checkNext or autoClient.
				if(Input.touchCount > 0){
					if(UICamera.Raycast(Input.GetTouch(0).position)){
						return;
					}
				}
				
				// Touch-down creates the joystick at the finger, touch-up destroys it, and
				// movement steers through controlTouch.
				if (Input.touchCount > 0) {
					if (Input.GetTouch(0).phase == TouchPhase.Began) {
						initTouch(Input.GetTouch(0).position);
					}
				} if (Input.touchCount > 0) {
					if (Input.GetTouch(0).phase == TouchPhase.Ended) {
						
						MyTools.DestroyChildren(m_touch_layer);
						moveController = null;
						
					}
					
				}
				if (Input.touchCount > 0) {
					if (Input.GetTouch(0).phase == TouchPhase.Moved) {
						
						controlTouch(Input.GetTouch(0).position);
					}
				}
							
				// Runs only after a joystick move request has been sent and while own spores
				// exist.
				if (isStart && mBattleModel.selfSporeList.Count > 0) {
					checkNext();
				}
				if (Common.res.isBattleTest) {
					autoClient();
				}
			}
		}
	}
	
	/// <summary>
	/// In battle-test mode the given coordinates are the stage target itself; otherwise the
	/// joystick direction is scaled out from the spores' centre.
	/// </summary>
	private void controlTouch(Vector3 touchPos)
	{
		if (Common.res.isBattleTest) {
			tox = touchPos.x;
			toy = touchPos.y;
						
			// Sent at most once per 0.1 s, or at once if nothing has been sent yet.
			if (Time.realtimeSinceStartup - lastSendTime > 0.1 || lastSendTime == 0) {
				mBattleModel.DoMoveAsk(tox,toy);
				c2gstick = Time.realtimeSinceStartup;
				lastSendTime = Time.realtimeSinceStartup;
				m_battle_controller.m_touch_target_test.transform.localPosition = new Vector3(tox,toy,0);
			}

		} else {
			if(moveController == null){
				return;
			}
			
			Vector3 p = Common.ui.mCamera.ScreenToWorldPoint(touchPos);	
			
			Vector3 localP = m_touch_layer.transform.InverseTransformPoint(p);
			
			Vector3 loalCircleP = moveController.transform.InverseTransformPoint(p); 
			
			// Direction from the joystick base to the finger; a zero vector after Normalize means
			// the finger is on the base, and nothing is sent.
			Vector2 v = new Vector2(localP.x - moveController.transform.localPosition.x,localP.y - moveController.transform.localPosition.y);
			
			v.Normalize();
			
			if (v.x == 0 && v.y == 0) {
				return;
			}
			
			dx = v.x;
			dy = v.y;		
			
			float dis = Vector2.Distance(localP,moveController.transform.localPosition);
			
			// From 70 units away the knob is pinned at 90 units along the direction; closer than
			// that it follows the finger.
			if (dis >= 70f) {
				loalCircleP = new Vector3 (90 * dx, 90 * dy, 0);
				moveController.m_s_touch.transform.localPosition = loalCircleP;
			} else {
				moveController.m_s_touch.transform.localPosition = loalCircleP;
			}
			
			Vector2 c = playerCenterVec;
			// Half the larger side of the own-spore bounds, so the target stays 300 units past the
			// edge of the group: with a 120-wide group and direction (1,0) the target is centre.x
			// + 360.
			float max = getMaxDistance().x > getMaxDistance().y ? getMaxDistance().x * 0.5f : getMaxDistance().y * 0.5f;
			
			tox = c.x + dx * (max + 300);
			toy = c.y + dy * (max + 300);		
			
			// Only sent requests update the last-sent values and set isStart, so checkNext extends
			// the target the player last actually sent.
			if (Time.realtimeSinceStartup - lastSendTime > 0.1 || lastSendTime == 0) {//0.1f
				mBattleModel.DoMoveAsk(tox,toy);			
				
				//set last pos
				lastSendDx = dx;
				lastSendDy = dy;
				lastTox = tox;
				lastToy = toy;
				
				c2gstick = Time.realtimeSinceStartup;
				isStart = true;
				lastSendTime = Time.realtimeSinceStartup;
				m_battle_controller.m_touch_target_test.transform.localPosition = new Vector3(tox,toy,0);
			}
		}
	}
	
	/// <summary>
	/// Each touch-down replaces any old joystick with a new one at the touch's position in the
	/// touch layer.
	/// </summary>
	private void initTouch(Vector3 touchPos)
	{
		MyTools.DestroyChildren(m_touch_layer);
		moveController = null;
		
		Vector3 p = Common.ui.mCamera.ScreenToWorldPoint(touchPos);	
		
		Vector3 localP = m_touch_layer.transform.InverseTransformPoint(p);
		
		moveController = Common.res.AddChildLocal(m_touch_layer, "UI/Battle/MoveController").GetComponent<MoveController>();	
		
		moveController.transform.localPosition = localP;
	}

	/// <summary>
	/// When a spore comes within 300 of the last target, the target is pushed to max+600 along the
	/// last sent direction, so the group keeps moving without new input.
	/// </summary>
	private void checkNext()
	{
		Vector2 lastPos = new Vector2(lastTox,lastToy);
		
		Vector2 c = playerCenterVec;
		float min = getCurrentNearest(lastPos);
		float max = getMaxDistance().x > getMaxDistance().y ? getMaxDistance().x * 0.5f : getMaxDistance().y * 0.5f;
		if (min < 300) {//300
			tox = c.x + lastSendDx * (max + 600);
			toy = c.y + lastSendDy * (max + 600);
			lastTox = tox;
			lastToy = toy;
			mBattleModel.DoMoveAsk(tox,toy);
			c2gstick = Time.realtimeSinceStartup;
			m_battle_controller.m_touch_target_test.transform.localPosition = new Vector3(tox,toy,0);
		}
	}

	/// <summary>
	/// On the first call it creates ten rows; after that an empty list leaves them as they are. Row
	/// i shows rankList[i] or is hidden, and a row is only rewritten when its id changes.
	/// </summary>
	private void setInfo(List<long> rankList)
	{
		if (rankList.Count == 0 && !isfisrtTime) {
			return;
		}

		for (int i = 0; i < 10; i++) {
			int rank = i + 1;
			
			BattleRankItem item;

			if (isfisrtTime) {
				item = Common.res.AddChildLocal(m_list_rank.gameObject,"UI/Battle/BattleRankItem").GetComponent<BattleRankItem>();
				rankItemList.Add(item);
				item.setRank(rank);
				item.num = 0;
			} 			
			item = rankItemList[i];
			if (i < rankList.Count) {
				item.gameObject.SetActive(true);
				//sync the data
				if (mBattleModel.lastRoomType == ERoomType.tz) {
					// In tz rooms the ids are team ids, and the name and size come from
					// teamInfoDic.
					long mTeamId = rankList[i];
					int teamId = (int)mTeamId;
					if (item.id != mTeamId) {
						TeamGameRankVO tvo = mBattleModel.teamInfoDic[teamId];
						
						string nick = tvo.nick;
						
						item.nick = nick;
						item.num = tvo.size;
						item.id = mTeamId;
					}
				} else {
					long playerId = rankList[i];
					if (item.id != playerId) {
						string nick = mBattleModel.playerDic[playerId].nick;
						
						item.nick = nick;
						item.id = playerId;
						// In gs rooms the count is the known kill number, if any; in other
						// non-team rooms it is set to −1.
						if (mBattleModel.lastRoomType == ERoomType.gs) {
							if (mBattleModel.vhRankKillDic.Count > 0) {
								if (mBattleModel.vhRankKillDic.ContainsKey(playerId)) {
									item.num = mBattleModel.vhRankKillDic[playerId].killNum;
								}
							}
						} else {
							item.num = -1;
						}
					}
				}
			} else {
				item.gameObject.SetActive(false);
			}						
		}	
		
		if (isfisrtTime) {
			m_list_rank.repositionNow = true;
			isfisrtTime = false;
		}
		
	}

	private void setTime()
	{
		// Seconds left = battleLeftTime − elapsed since battleLeftTimeTick: 300 left at tick 50
		// and now 80 gives 270.
		lefttime = (int)(mBattleModel.battleLeftTime-(Time.realtimeSinceStartup - mBattleModel.battleLeftTimeTick));
		isUpdateLeftTime = true;
		m_txt_time.text = MyTools.TimeFormat(lefttime);
	}
	
	private void setSkillCd()
	{
		// A cooldown of zero or less clears the label and stops updates; otherwise the remaining
		// seconds are computed from skillCdTick in the same way as setTime.
		if (mBattleModel.skillcd <= 0) {
			skillCdtime = 0;
			isSkillCdUpdate = false;
			m_txt_skillcd.text = string.Empty;
		} else {
			skillCdtime = (int)(mBattleModel.skillcd-(Time.realtimeSinceStartup - mBattleModel.skillCdTick));
			isSkillCdUpdate = true;
			m_txt_skillcd.text = Lang.Get("cooldown_tip")+"\n"+MyTools.TimeFormat(skillCdtime);
		}
		
	}
	
	/// <summary>
	/// Shot and split are hidden for spectators and shown for players.
	/// </summary>
	private void setBtn()
	{
		m_btn_shot.SetActive(!mBattleModel.isWatchGame);
		m_btn_split.SetActive(!mBattleModel.isWatchGame);
	}

	/// <summary>
	/// Frame counters for autoClient, used only in battle-test mode.
	/// </summary>
	private int currenttick;
	private int automovetick;
	private int splittick;

	private Vector3 nextToTarget = Vector3.zero;

	/// <summary>
	/// Every 10 to 99 Update calls picks a random target from −3000 to 2999 on each axis; splits
	/// about every 21 calls; and steers toward the target through controlTouch each call.
	/// </summary>
	private void autoClient()
	{		
		if( automovetick <= currenttick){
			automovetick = UnityEngine.Random.Range(10,100);
			currenttick = 0;
			float tox = UnityEngine.Random.Range(-3000,3000);
			float toy = UnityEngine.Random.Range(-3000,3000);
			nextToTarget = new Vector3(tox,toy,0);
		}
		
		if (splittick > 20) {
			splittick = 0;
			mBattleModel.DoSplitAsk();
		}
		
		currenttick ++;
		splittick ++;
		
		controlTouch(nextToTarget);
	}	

	/// <summary>
	/// Callback signatures that take the item's GameObject.
	/// </summary>
	public delegate void OnTweenFoodCallBack(GameObject item);

	public delegate void OnTweenSporeCallBack(GameObject item);

	public delegate void OnTweenbulletCallBack(GameObject item);

	public delegate void onHideMsgItemCallBack(GameObject item);
}
