/*
 * Popup shown when the player's cell is eaten. It displays eaten-player count, max weight, exp,
 * coin, the killer's name and the revives left, all read from a Hashtable passed to OnShow. Revive
 * checks the remaining count and the rmb balance, then asks for confirmation before sending the
 * reborn request. Start asks to enter a room, and back asks to quit. The popup closes on quit
 * success, and on begin-play success after first broadcasting a restart-battle notification.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Game.FrameWork.Interfaces;


public class GameOverPop : GWindow, INoticeResponder
{
    private readonly IList<string> _noticeList = new string[]
        { 
            BattleNote.MV_QUIT_GAME_SUCC,
            BattleNote.MV_BEGIN_PLAY_SUCC,
            InfoNote.MV_GET_SHARE_COIN_SUCC
        };

    public GameObject m_btn_start;
    public GameObject m_btn_back;
    public GameObject m_btn_share;
    public GameObject m_btn_fuhuo;

    public UILabel m_txt_title;
    public UILabel m_txt_zgts;
    public UILabel m_txt_weight;
    public UILabel m_txt_exp;
    public UILabel m_txt_coin;
    public UILabel m_txt_left;

    public GameObject m_share_coin_go;
    public UILabel m_share_coin_txt;

    private BattleModel mBattleModel;
    private InfoModel mInfoModel;
    public UILabel m_txt_self_rmb;
    /// <summary>
    /// Max weight kept as text from OnShow so the share button can format it.
    /// </summary>
    string weight = string.Empty;

    /// <summary>
    /// Rmb price of one revive, checked against the balance and shown in the confirmation text.
    /// </summary>
    private int fh_cost = 10;

    /// <summary>
    /// Revives left, set from the OnShow data and reset to 0 on hide.
    /// </summary>
    private int leftfuhuo = 0;

    void Awake()
    {
        mBattleModel = Common.facade.RetrieveModel(BattleModel.NAME) as BattleModel;
        mInfoModel = Common.facade.RetrieveModel(InfoModel.NAME) as InfoModel;
        UIEventListener.Get(m_btn_start).onClick = onStartClick;
        UIEventListener.Get(m_btn_share).onClick = onShareClick;
        UIEventListener.Get(m_btn_back).onClick = onBackClick;
        UIEventListener.Get(m_btn_fuhuo).onClick = onFuhuoClick;


    }

    void onFuhuoClick(GameObject go)
    {
        // The count check comes first: with 0 revives left the tip appears whatever the balance.
        // With 2 left but 5 rmb against the cost of 10, the balance tip appears instead.
        if(leftfuhuo <= 0 )
        {
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_txt_fuhuo_less_tip"));
        }
        else
        {
            if (mInfoModel.selfRoleVO.rmb < fh_cost)
            {
                Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("rmb_less_tip"));
            }
            else
            {
                // The alert reports its result through callRmb, and only a value of 1 sends the
                // reborn request.
                Alert.ShowAlert(delegate (int type) { callRmb(type); }, Lang.Get("battle_reborn_rmb_tip", fh_cost), false);
            }
        }
    }

    void callRmb(int isOk)
    {
        if (isOk == 1)
        {
            mBattleModel.DoRebornAsk();
        }
    }

    void onBackClick(GameObject go)
    {
        mBattleModel.DoQuitGameAsk();
    }

    void onShareClick(GameObject go)
    {

        // int.Parse needs the maxWeight text from OnShow to be a whole number.
        string weights = MyTools.WeightFormat(int.Parse(weight));
        string shareText = string.Format(StaticDataModel.mStaticShareDescDic[1], weights);
        Common.shareTools.ShareAPI(shareText, string.Empty);
    }

    void onStartClick(GameObject go)
    {
        mBattleModel.DoEnterRoomAsk(false);
    }
    public IList<string> NotificationList()
    {
        return _noticeList;
    }
    public void NotifyHandler(INotification note)
    {
        switch (note.Type)
        {
            case BattleNote.MV_QUIT_GAME_SUCC:
                onQuitGameSucc();
                break;
            case BattleNote.MV_BEGIN_PLAY_SUCC:
                onJoinBattleSucc();
                break;
            case InfoNote.MV_GET_SHARE_COIN_SUCC:
                onShareCoinSucc();
                break;
        }
    }

    void onShareCoinSucc()
    {
        if (mInfoModel.selfRoleVO.shareCoin > 0)
        {
            m_share_coin_go.SetActive(true);
            m_share_coin_txt.text = mInfoModel.selfRoleVO.shareCoin.ToString();
        }
        else
        {
            m_share_coin_go.SetActive(false);
        }
    }

    void onQuitGameSucc()
    {
        Common.ui.ClosePopUpWinByName(winName);
    }

    void onJoinBattleSucc()
    {
        // Broadcasts the restart before closing, so listeners see it while this popup is still
        // open.
        Common.facade.SendNotification(BattleNote.VV_RESTART_BATTLE);
        Common.ui.ClosePopUpWinByName(winName);
    }

    public override void OnShow(object data = null)
    {
        // The data must hold the keys eatPlayerNum, maxWeight, exp, coin, leftfuhuo and killname.
        // leftfuhuo is unboxed directly, so it must be stored as an int.
        Hashtable ht = data as Hashtable;

        m_txt_zgts.text = ht["eatPlayerNum"].ToString();
        weight = ht["maxWeight"].ToString();
        m_txt_weight.text = weight;


        m_txt_exp.text = ht["exp"].ToString();
        m_txt_coin.text = ht["coin"].ToString();
        leftfuhuo = (int)ht["leftfuhuo"];
        m_txt_self_rmb.text = "x" + mInfoModel.selfRoleVO.rmb.ToString();
        // The revive button is disabled when no revives remain, matching the check in
        // onFuhuoClick.
        if(leftfuhuo <= 0)
        {
            m_btn_fuhuo.GetComponent<UIButton>().isEnabled = false;
        }
        else
        {
            m_btn_fuhuo.GetComponent<UIButton>().isEnabled = true;
        }

        m_txt_left.text = Lang.Get("m_txt_fuhuo_left_tip", leftfuhuo);

        m_txt_title.text = Lang.Get("player_eat_tip", ht["killname"]);

        // In battle test mode a new room is requested as soon as the popup shows.
        if (Common.res.isBattleTest)
        {
            mBattleModel.DoEnterRoomAsk(false);
        }

        onShareCoinSucc();
    }

    public override void OnHide()
    {
        leftfuhuo = 0;
    }
}
