/*
 * Runs the pre-battle popup. It shows the player's energy and a grid of owned equips, and lets the
 * player pick an equip, buy energy, or start a battle. Button clicks only send requests to
 * InfoModel or BattleModel. The view changes when the matching notification reaches NotifyHandler.
 * The grid state (equipDic, curEquipItem) is built by updateInfo and torn down by OnHide. A
 * cooldown label counts down through Update and setLeftTime.
 */
using UnityEngine;
using System.Collections;
using Game.FrameWork.Interfaces;
using System.Collections.Generic;

public class BattleBeginPop : GWindow,INoticeResponder
{


    public UILabel m_txt_life;
    public UILabel m_txt_energy;
    public UILabel m_txt_cur_energy;
    public UILabel m_txt_reward;


    public UIScrollView m_scroll_skill;
    public UIGrid m_grid_skill;

    public GameObject m_btn_start;
    public GameObject m_btn_close;
    public GameObject m_btn_quit;
    public GameObject m_btn_add_energy;
    public GameObject m_btn_vh_info;


    public UILabel m_txt_cooldown;

    private BattleModel mBattleModel;
    private InfoModel mInfoModel;

    /// <summary>
    /// Maps equip id to its grid item. It holds only equips with isGet set, and onEquipSucc indexes
    /// it directly, so the id it receives must be one of these.
    /// </summary>
    private Dictionary<int, SkillChooseItem> equipDic = new Dictionary<int, SkillChooseItem>();
    private SkillChooseItem curEquipItem = null;

    /// <summary>
    /// Used both for the affordability check and as the price shown in the confirmation text.
    /// </summary>
    private int buy_energy_cost = 20;

    /// <summary>
    /// Whole seconds left on the power timer. Update recomputes it every frame while
    /// isUpdateLeftTime is true.
    /// </summary>
    private int leftTime = 0;
    private bool isUpdateLeftTime = false;


    // Use this for initialization
    void Awake()
    {
        mBattleModel = Common.facade.RetrieveModel("BattleModel") as BattleModel;
        mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;

        UIEventListener.Get(m_btn_start).onClick = onStartClick;
        UIEventListener.Get(m_btn_close).onClick = onQuitClick;
        UIEventListener.Get(m_btn_quit).onClick = onQuitClick;
        UIEventListener.Get(m_btn_add_energy).onClick = mAddEnergyClick;
        UIEventListener.Get(m_btn_vh_info).onClick = onVHInfoClick;

    }

    private void onVHInfoClick(GameObject go)
    {
        Common.ui.OpenPopUpWindow("UI/Battle/VHInfoPop",null,true);
    }

    private void mAddEnergyClick(GameObject go)
    {
        // The rmb check runs before the confirmation dialog, so the dialog only appears when the
        // player can pay. The purchase itself is sent from callRmb.
        if(mInfoModel.selfRoleVO.rmb<buy_energy_cost)
        {
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("rmb_less_tip"));
            return;
        }

        Alert.ShowAlert(callRmb, Lang.Get("m_buy_energy_tip", buy_energy_cost), false);
    }

    private void callRmb(int isOk)
    {
        // The alert callback passes 1 for confirmation. Any other value leaves everything
        // unchanged.
        if(isOk==1)
        {
            mInfoModel.DoBuyPowerAsk();
        }
    }

    private void onQuitClick(GameObject go)
    {
        Common.ui.ClosePopUpWinByName(winName);
    }

    private void onStartClick(GameObject go)
    {

        // Zero or negative energy blocks the start request entirely.
        if (mInfoModel.selfRoleVO.energy <= 0)
        {
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("energy_less_tip"));
            return;
        }


        // The shared flag is set before the request goes out, so it is already 1 when the reply is
        // handled.
        ClientSocketState.gsRewardUpdateState = 1;
        mBattleModel.DoBeginPlayAsk(1);
    }

    #region INoticeResponder
    /// <summary>
    /// Every string here has a matching case in NotifyHandler. A name missing from this list is
    /// never delivered to the window.
    /// </summary>
    IList<string> _noticeList = new List<string>
    {
        "mv_begin_play_succ",
        "mv_change_equip_succ",
        "mv_buy_power_succ",
        "mv_refresh_role_info_succ",
        "mv_refresh_equips_succ",
        "mv_get_power_time_succ"

    };
    public IList<string> NotificationList()
    {
        return _noticeList;
    }

    public void NotifyHandler(Game.FrameWork.Interfaces.INotification note)
    {
        switch(note.Type)
        {

            case "mv_begin_play_succ":
                onBeginPlaySucc();
                break;
            case "mv_change_equip_succ":
                // The body is cast to int. It is the new equip id, or -1 when the equip was
                // removed.
                onEquipSucc((int)note.Body);
                break;
            case "mv_buy_power_succ":
                onPowerSucc();
                break;
            case "mv_refresh_role_info_succ":
                onRoleInfoSucc();
                break;
            case "mv_refresh_equips_succ":
                onRefrshSucc();
                break;
            case "mv_get_power_time_succ":
                onGetPowerTimeSucc();
                break;
        }
    }
    #endregion

    private void onGetPowerTimeSucc()
    {
        setLeftTime();
    }

    private void onRefrshSucc()
    {
        updateInfo();
    }

    private void onRoleInfoSucc()
    {
        m_txt_cur_energy.text = mInfoModel.selfRoleVO.energy.ToString();
        // Each role refresh also asks for the power timer. The reply comes back as
        // mv_get_power_time_succ and restarts the countdown through setLeftTime.
        mInfoModel.DoGetPowerTimeAsk();
    }

    private void onPowerSucc()
    {
        Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_buy_energy_succ"));
    }


    private void onBeginPlaySucc()
    {
        Common.ui.ClosePopUpWinByName(winName);
    }

    public override void OnShow(object data = null)
    {
        // When the flag is 1, equips are fetched from the server first, and the grid is built once
        // mv_refresh_equips_succ arrives. Otherwise the cached role data is used at once.
        if(ClientSocketState.gm_player_equip_update==1)
        {
            mInfoModel.DoRefreshEquipsAsk();
        }
        else
        {
            updateInfo();
        }

    }
    public override void OnHide()
    {
        MyTools.DestroyChildren(m_grid_skill.gameObject);
        m_scroll_skill.ResetPos();
        curEquipItem = null;
        // Clearing equipDic lets the next updateInfo call Add the same ids again, since
        // Dictionary.Add throws on a key already present.
        equipDic.Clear();

    }

    private void updateInfo()
    {
        m_txt_energy.text = "x1";
        m_txt_life.text = "x2";
        // Reuses the role-info handler to refresh the energy label and request the timer.
        onRoleInfoSucc();

        MyTools.DestroyChildren(m_grid_skill.gameObject);
        m_scroll_skill.ResetPos();
        for (int i = 0; i < mInfoModel.selfRoleVO.equipList.Count; i++)
        {
            EquipVO tmpEquipVO = mInfoModel.selfRoleVO.equipList[i];

            if (tmpEquipVO.isGet)
            {

                SkillChooseItem tmpChooseItem = Common.res.AddChildLocal(m_grid_skill.gameObject, "UI/Battle/SkillChooseItem").GetComponent<SkillChooseItem>();
                tmpChooseItem.vo = tmpEquipVO;
                // The item whose id equals the role's equipId starts selected and becomes
                // curEquipItem, so a later change can deselect it.
                if(mInfoModel.selfRoleVO.equipId==tmpEquipVO.id)
                {
                    tmpChooseItem.isSelect = true;
                    curEquipItem = tmpChooseItem;
                }

                equipDic.Add(tmpEquipVO.id, tmpChooseItem);


                UIEventListener.Get(tmpChooseItem.gameObject).onClick = onEquipClick;

            }

        }

        // Tells the UIGrid to lay out the new children on its next update.
        m_grid_skill.repositionNow = true;

    }

    private void onEquipClick(GameObject go)
    {
        SkillChooseItem tmpChooseItem = go.GetComponent<SkillChooseItem>();

        if(tmpChooseItem.vo.isGet)
        {
            // An unselected item requests that equip; a selected one sends -1 to unequip. The
            // highlight changes only after mv_change_equip_succ arrives.
            if (!tmpChooseItem.isSelect)
            {
                mInfoModel.DoChangeEquipAsk(tmpChooseItem.vo.id);
                return;
            }
            else
            {
                mInfoModel.DoChangeEquipAsk(-1);
            }
        }
    }

    private void onEquipSucc(int equipId)
    {
        // Deselects the previous item first, so at most one item is highlighted.
        if(curEquipItem!=null)
        {
            curEquipItem.isSelect = false;
        }

        if(equipId!=-1)
        {
            equipDic[equipId].isSelect = true;
            curEquipItem = equipDic[equipId];
        }
        else
        {
            curEquipItem = null;
        }

    }

    void Update()
    {
        // Recomputes the countdown every frame while it runs. Once leftTime reaches 0 it clears
        // the label and stops.
        if(isUpdateLeftTime)
        {
            if(leftTime>0)
            {
                setLeftTime();
            }
            else
            {
                isUpdateLeftTime = false;
                m_txt_cooldown.text = string.Empty;

            }
           
        }
       
    }

    private void setLeftTime()
    {
        // Remaining time is the server value minus the seconds elapsed since it was recorded. For
        // example, leftTime 300 with tick 100 and realtimeSinceStartup 160 gives 240; the cast
        // truncates fractions.
        leftTime = (int)(mInfoModel.leftTime - (Time.realtimeSinceStartup - mInfoModel.leftTimeTick));

        if (leftTime > 0)
        {
            isUpdateLeftTime = true;
            m_txt_cooldown.text = MyTools.TimeFormat(leftTime);

        }
        else
        {
            isUpdateLeftTime = false;
            m_txt_cooldown.text = string.Empty;
            // When the countdown runs out, the server is asked again unless the model's leftTime
            // is -1.
            if(mInfoModel.leftTime!=-1)
            { 
                 mInfoModel.DoGetPowerTimeAsk();
            }
        }
    }
    
}
