/*
 * Drives the results window shown after a battle. On show it fills the player's own row and rank,
 * then rebuilds the list with one BattleOverItem per entry in the model's result list. Clicking a
 * row opens the social window for that role. Both the start and back buttons return to the main
 * UI, and share builds a text from the player's result. When the model reports that play has
 * begun, the game view opens. The window also refreshes the share-coin badge when the share coin
 * changes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Game.FrameWork.Interfaces;

public class BattleOverWinMediator : GWindow, INoticeResponder
{
    public UIScrollView m_scroll_view;
    public UIGrid m_grid_list;

    public GameObject m_btn_start;
    public GameObject m_btn_back;
    public GameObject m_btn_share;

    /// <summary>
    /// Notification types this window answers in NotifyHandler.
    /// </summary>
    private readonly IList<string> _noticeList = new string[]
        { 
            BattleNote.MV_BEGIN_PLAY_SUCC,
            InfoNote.MV_GET_SHARE_COIN_SUCC
        };

    private BattleModel mBattleModel;
    private FriendModel mFriendModel;
    private InfoModel mInfoModel;


    public BattleOverItem selfItem;

    public GameObject m_share_coin_go;
    public UILabel m_share_coin_txt;

    /// <summary>
    /// Looks up the models and wires the buttons; updateList and the click handlers read these
    /// models, so they depend on this having run.
    /// </summary>
    void Awake()
    {
        mBattleModel = Common.facade.RetrieveModel(BattleModel.NAME) as BattleModel;

        mFriendModel = Common.facade.RetrieveModel("FriendModel") as FriendModel;
        mInfoModel = Common.facade.RetrieveModel(InfoModel.NAME) as InfoModel;

        UIEventListener.Get(m_btn_share).onClick = onShareClick;
        UIEventListener.Get(m_btn_start).onClick = onStartClick;
        UIEventListener.Get(m_btn_back).onClick = onStartClick;

    }

    void onStartClick(GameObject go)
    {
        Common.ui.SwitchWin("UI/Main/MainUIWin", null, true, false);
    }

    public UILabel m_self_rank;

    void onShareClick(GameObject go)
    {
        string shareText;
        // Rooms of type tz share only the rank, using share description 3. Other rooms use
        // description 2, which takes the score formatted as a weight followed by the rank.
        if (mBattleModel.lastRoomType == ERoomType.tz)
        {
            shareText = string.Format(StaticDataModel.mStaticShareDescDic[3], mBattleModel.selfBattleOverVO.rank);
        }
        else
        {
            string weightText = MyTools.WeightFormat( (int)mBattleModel.selfBattleOverVO.score);
            shareText = string.Format(StaticDataModel.mStaticShareDescDic[2], weightText, mBattleModel.selfBattleOverVO.rank);
        }

        Common.shareTools.ShareAPI(shareText, string.Empty);
    }
    public IList<string> NotificationList()
    {
        return _noticeList;
    }
    public void NotifyHandler(INotification note)
    {
        switch (note.Type)
        {
            case BattleNote.MV_BEGIN_PLAY_SUCC:
                onJoinBattleSucc();
                break;
            case InfoNote.MV_GET_SHARE_COIN_SUCC:
                onShareCoinSucc();
                break;
        }
    }

    /// <summary>
    /// Shows the share-coin badge with the amount only when it is above zero, otherwise hides it.
    /// </summary>
    void onShareCoinSucc()
    {
        if(mInfoModel.selfRoleVO.shareCoin > 0)
        {
            m_share_coin_go.SetActive(true);
            m_share_coin_txt.text = mInfoModel.selfRoleVO.shareCoin.ToString();
        }
        else
        {
            m_share_coin_go.SetActive(false);
        }
    }

    void onJoinBattleSucc()
    {
        Common.ui.SwitchWin("UI/Battle/GameViewWin", null, true, true);
    }

    void onGetOtherRoleSucc(RoleInfoVO vo)
    {
    }

    public override void OnShow(object data = null)
    {
        updateList();
        
    }

    /// <summary>
    /// Clears the list so rows are not left over for the next show.
    /// </summary>
    public override void OnHide()
    {
        m_scroll_view.ResetPos();
        MyTools.DestroyChildren(m_grid_list.gameObject);
    }

    private void updateList()
    {
        // The player's own row is a fixed item outside the scrolled grid.
        selfItem.vo = mBattleModel.selfBattleOverVO;
        m_self_rank.text = mBattleModel.selfBattleOverVO.rank.ToString();

        // Resets the scroll and destroys old rows first, so repeated shows do not stack duplicate
        // rows.
        m_scroll_view.ResetPos();
        MyTools.DestroyChildren(m_grid_list.gameObject);
        
        for (int i = 0; i < mBattleModel.battleOvreList.Count; i++)
        {
            BattleOverVO vo = mBattleModel.battleOvreList[i];
            

            GameObject go = Common.res.AddChildLocal(m_grid_list.gameObject, "UI/Battle/BattleOverItem");
            BattleOverItem item = go.GetComponent<BattleOverItem>();

            item.vo = vo;
            // Each row's click handler reads the vo back from the clicked row's own
            // BattleOverItem.
            UIEventListener.Get(item.gameObject).onClick = onViewRoleInfoClick;
        }

        // Asks the grid to lay out the newly added rows.
        m_grid_list.repositionNow = true;

        // In battle test mode the next round is requested at once. Its success notification then
        // switches to the game view without user input.
        if(Common.res.isBattleTest)
        {
            mBattleModel.DoBeginPlayAsk(0);
        }

        onShareCoinSucc();
    }

    void onViewRoleInfoClick(GameObject go)
    {
        BattleOverVO vo = go.GetComponent<BattleOverItem>().vo;
        // Passes the role id in a Hashtable under the key "roleId" to the social window.
        if(vo != null)
        {   
            Hashtable ht = new Hashtable();
            ht["roleId"] = vo.roleId;
            Common.ui.OpenPopUpWindow("UI/Social/SocialUIWin", ht, true);
        }
    }
}
