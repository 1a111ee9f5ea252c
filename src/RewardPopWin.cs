/*
 * Shows rewards one at a time from the list given to OnShow. Each click on the window or its close
 * button shows the next reward. When the list is empty, the click closes the window and sends
 * vv_show_next_reward.
 */
using UnityEngine;
using System.Collections.Generic;

public class RewardPopWin : GWindow {
    public ItemReward itemreward;

    public UILabel m_txt_title;
    public UILabel m_txt_get_name;

    public GameObject m_btn_close;

    private List<RewardDropVO> list = new List<RewardDropVO>();

    // Use this for initialization
    void Awake()
    {
        UIEventListener.Get(gameObject).onClick = onCloseClick;
        UIEventListener.Get(m_btn_close).onClick = onCloseClick;
    }

    private void onCloseClick(GameObject go)
    {
        if (list.Count <= 0)
        {
            Common.ui.ClosePopUpWinByName(winName);
            Common.facade.SendNotification("vv_show_next_reward");
        }
        else
        {
            showRewardItem();
        }
    }

   
    public override void OnShow(object data = null)
    {
        // Items are removed from this same list object as they are shown.
        list = data as List<RewardDropVO>;
        showRewardItem();
    }

    public override void OnHide()
    {
        itemreward.vo = null;
    }

    private void showRewardItem()
    {
        // Takes and removes the front reward; list must not be empty here. Type 0 is looked up as
        // a ball and type 1 as an item; other types set only itemreward.vo.
        RewardDropVO tmpVO = list[0];
        itemreward.vo = tmpVO;
        list.RemoveAt(0);

        if(tmpVO.type==0)
        {
            BallSaticVO ballVO = StaticDataModel.mStaticBallDic[tmpVO.id];
            m_txt_title.text = Lang.Get("m_tip_get_role");
            m_txt_get_name.text = ballVO.name;

        }
        else if(tmpVO.type==1)
        {
            ItemStaticVO itemVO = StaticDataModel.mStaticItemDic[tmpVO.id];
            m_txt_title.text = Lang.Get("m_tip_get_item");
            m_txt_get_name.text = itemVO.name;
        }

        itemreward.vo = tmpVO;
    }
}
