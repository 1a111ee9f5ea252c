/*
 * Opens a chest from the ChestVO passed to OnShow. It plays the coin or rmb chest animation, and
 * after two seconds lifts the chest and reveals the rewards from mActivityModel.rewardList one at
 * a time. A reward that qualifies pauses the chain by opening RewardPopWin, and
 * vv_show_next_reward resumes it. Two flags gate the buttons: isCanClose stays false until every
 * reward is revealed, and isGeting stays true from a request until the chain ends or a failure
 * arrives. A successful buy replays the whole sequence through updateVO.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;
using System;

public class RewardListPopWinMediator : GWindow ,INoticeResponder{



    public UIScrollView m_scollview;
    public UIGrid m_list_grid;

    public SkeletonAnimation spine_baoxiang_coin;
    public SkeletonAnimation spine_baoxiang_rmb;

    public GameObject m_go_baoxiang;

    public ParticleScaler m_p_scale_coin;
    public ParticleScaler m_p_scale_rmb;

    public GameObject m_baoxiang_coin;
    public GameObject m_baoxiang_rmb;

    public GameObject m_baoxiang_coin_effect;
    public GameObject m_baoxiang_rmb_effect;


    public GameObject m_btn_close;

    public GameObject m_btn_buy;
    public GameObject m_btn_get;

    public UILabel m_txt_get_count;
    public UILabel m_txt_cost;

    public UISprite m_s_type;

    public GameObject m_close;

    public GameObject m_go_info;


    /// <summary>
    /// Queue of hidden reward items still to be revealed; TweenNext removes the front one each
    /// step.
    /// </summary>
    private List<ItemReward> tweenList = new List<ItemReward>();

    private InfoModel mInfoModel;
    private ActivityModel mActivityModel;

    /// <summary>
    /// True from a buy or open request until the reveal chain finishes, or until
    /// mv_buy_magic_box_fail arrives.
    /// </summary>
    private bool isGeting = false;
    /// <summary>
    /// Blocks closing and requesting while the animation and reveal run. It is set true only when
    /// tweenList is empty.
    /// </summary>
    private bool isCanClose = false;

    private ChestVO mvo;

    // Use this for initialization
    void Awake()
    {
        mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
        mActivityModel = Common.facade.RetrieveModel("ActivityModel") as ActivityModel;

        UIEventListener.Get(m_btn_close).onClick = onCloseClick;
        UIEventListener.Get(m_btn_buy).onClick = onGetClcik;
        UIEventListener.Get(m_btn_get).onClick = onGetClcik;

    }

    private void onGetClcik(GameObject go)
    {
        if (!isCanClose)
            return;

        if (isGeting)
            return;

        if(mvo!=null)
        {
            // A type 1 chest with no count left must be bought with rmb after confirmation. Any
            // other case, such as type 0 or num above 0, sends the request directly.
            if (mvo.local.type == 1 && mvo.num <= 0)
            {
                if (mInfoModel.selfRoleVO.rmb < mvo.local.price)
                {
                    Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("rmb_less_tip"));
                    return;
                }

                Alert.ShowAlert(callRoleRmb, Lang.Get("m_buy_chest_tip", mvo.local.price), false);
                return;
            }

            mActivityModel.DoBuyMagicBoxAsk(mvo.id);
            isGeting = true;

        }
    }
    private void callRoleRmb(int isOk)
    {
        // Only confirmation (1) sends the request and locks the buttons.
        if (isOk == 1)
        {
            mActivityModel.DoBuyMagicBoxAsk(mvo.id);
            isGeting = true;
            return;
        }
    }
    private void onCloseClick(GameObject go)
    {
        if (!isCanClose)
            return;

        if (isGeting)
            return;

        Common.ui.ClosePopUpWinByName(winName);
    }

    private void updateList()
    {
        m_scollview.ResetPos();

        tweenList.Clear();
        MyTools.DestroyChildren(m_list_grid.gameObject);
        for (int i = 0; i < mActivityModel.rewardList.Count; i++)
        {
            RewardDropVO tmpVO = mActivityModel.rewardList[i];

            ItemReward tmpReward= Common.res.AddChildLocal(m_list_grid.gameObject, "UI/Evolve/ItemReward").GetComponent<ItemReward>();
            tmpReward.vo = tmpVO;
            // Items are created inactive; TweenNext activates them one at a time.
            tmpReward.gameObject.SetActive(false);
            tweenList.Add(tmpReward);
        }



        m_list_grid.repositionNow = true;
        // Starts the reveal chain; each later step is triggered by a tween finish or
        // vv_show_next_reward.
        TweenNext();


    }

    private void TweenNext()
    {
        if (tweenList.Count > 0)
        {
            ItemReward tmpReward = tweenList[0];
            // Each revealed item scales from zero to 0.7 over 0.2 seconds.
            TweenScale tmpScale=TweenScale.Begin(tmpReward.gameObject, 0.2f, new Vector3(0.7f, 0.7f, 0.7f));
            tmpScale.from = Vector3.zero;
            tmpReward.gameObject.SetActive(true);

            tweenList.RemoveAt(0);

            // The quality needed to show an item alone depends on the chest type. For example, a
            // quality 2 item is shown from a type 0 chest (needs above 1) but not from a type 1
            // chest (needs above 2).
            if(tmpReward.vo.type==1)
            {
                ItemStaticVO tmpItemStatic = StaticDataModel.mStaticItemDic[tmpReward.vo.id];

                if(mvo.local.type==0&&tmpItemStatic.quality>1)
                {
                    tmpReward.vo.isShow = true;
                }
                else if(mvo.local.type==1&&tmpItemStatic.quality>2)
                {
                    tmpReward.vo.isShow = true;
                }

            }

            // A shown reward hides the chest and opens RewardPopWin without chaining. Otherwise
            // the tween calls TweenNext by name on this object when it finishes.
            if (tmpReward.vo.isShow)
            {
                List<RewardDropVO> tmpList = new List<RewardDropVO>();
                tmpList.Add(tmpReward.vo);

                m_go_baoxiang.SetActive(false);
                Common.ui.OpenPopUpWindow("UI/Activity/RewardPopWin", tmpList, false);
            }
            else
            {
                tmpScale.callWhenFinished = "TweenNext";
                tmpScale.eventReceiver = this.gameObject;
            }
        }
        else
        {
            // An empty queue ends the chain and re-enables the buttons.
            isCanClose = true;
            isGeting = false;
        }
    }



    #region INoticeResponder
    IList<string> _noticeList = new List<string>
        {
            "vv_show_next_reward",
            "mv_get_magic_box_succ",
            "mv_buy_magic_box_succ",
            "mv_buy_magic_box_fail"

        };
    public IList<string> NotificationList()
    {
        return _noticeList;
    }

    public void NotifyHandler(Game.FrameWork.Interfaces.INotification note)
    {
        switch(note.Type)
        { 
            case "vv_show_next_reward":
                onShowNextReward();
                break;
            case "mv_get_magic_box_succ":
                ongetSucc();
                break;
            case "mv_buy_magic_box_succ":
                onBuySucc();
                break;
            case "mv_buy_magic_box_fail":
                // A failed buy only unlocks the buttons; nothing is redrawn.
                isGeting = false;
                break;
        }
    }
    #endregion

    private void onBuySucc()
    {
        updateVO();
    }

    private void ongetSucc()
    {
        // Replaces mvo with the refreshed chest that has the same id, so updateBtn shows the new
        // count.
        for (int i = 0; i < mActivityModel.chestList.Count; i++)
        {
            ChestVO tmpVO = mActivityModel.chestList[i];
            if(tmpVO.id==mvo.id)
            {
                mvo = tmpVO;
                break;
            }
        }
        updateBtn();

    }

 

    private void updateBtn()
    {
        // A chest with a count shows the open button and the count; with none it shows the buy
        // button and price.
        if(mvo.num>0)
        {
            m_txt_get_count.text = Lang.Get("m_open_tip", mvo.num);
            m_btn_get.SetActive(true);
            m_btn_buy.SetActive(false);
        }
        else {
            m_btn_get.SetActive(false);
            m_btn_buy.SetActive(true);
            m_txt_cost.text = mvo.local.price.ToString();
        }
        if(mvo.local.type==0)
        {
            m_s_type.spriteName = "jinb";
        }
        else if(mvo.local.type==1)
        {
            m_s_type.spriteName = "zuans";
        }
        m_s_type.MakePixelPerfect();
    }

    private void onShowNextReward()
    {
        m_go_baoxiang.SetActive(true);
        TweenNext();
    }

    public override void OnShow(object data = null)
    {
        if(data!=null)
        {
            // Sends true here; OnHide sends false with the same name.
            Common.facade.SendNotification("mv_chest_hide_change", true);
            // data must be a ChestVO; the cast throws on any other type.
            mvo = (ChestVO)data;
            updateVO();
        }

    }

    private void updateVO()
    {

        // Locks closing again because a new animation and reveal are starting.
        isCanClose = false;
        if (mvo.local.type == 0)
        {
            m_baoxiang_coin.SetActive(true);
            m_baoxiang_rmb.SetActive(false);
        }
        else
        {
            m_baoxiang_coin.SetActive(false);
            m_baoxiang_rmb.SetActive(true);

        }

        playBaoxiang();
        updateBtn();
    }

    private void playBaoxiang()
    {
        // Moves the chest back to the origin, because waitTime tweens it to y 200.
        m_go_baoxiang.transform.localPosition = new Vector3(0, 0, 0);
        playAgain();
        if (mvo.local.type == 0)
        {
            m_p_scale_coin.particleScale = 0.5f;
            m_p_scale_coin.updatescale();
            spine_baoxiang_coin.Reset();
            spine_baoxiang_coin.GetComponent<MeshRenderer>().sortingOrder = 5000;
        }
        else
        {
            m_p_scale_rmb.particleScale = 0.5f;
            m_p_scale_rmb.updatescale();
            spine_baoxiang_rmb.Reset();
            spine_baoxiang_rmb.GetComponent<MeshRenderer>().sortingOrder = 5000;
        }

        m_go_info.SetActive(false);
        m_go_baoxiang.SetActive(true);
        // Started by name so OnHide can stop it with the string overload of StopCoroutine, which
        // only stops coroutines started by name.
        StartCoroutine("waitTime");
    }

    IEnumerator waitTime()
    {
        // After 2 seconds the effect is shrunk and hidden, the chest moves up over 0.5 seconds,
        // and the reward list is built.
        yield return new WaitForSeconds(2);
        if (mvo.local.type == 0)
        {
            m_p_scale_coin.particleScale = 0.2f;
            m_p_scale_coin.updatescale();
            m_baoxiang_coin_effect.SetActive(false);
        }
        else
        {
            m_p_scale_rmb.particleScale = 0.2f;
            m_p_scale_rmb.updatescale();
            m_baoxiang_rmb_effect.SetActive(false);
        }
        var tp = TweenPosition.Begin(m_go_baoxiang, 0.5f, new Vector3(0, 200, 0));
        tp.eventReceiver = this.gameObject;
        // finishTw runs on this object when the move ends and turns the chest effect back on.
        tp.callWhenFinished = "finishTw";
        m_go_info.SetActive(true);
        updateList();

    }
    /// <summary>
    /// Deactivating and reactivating the effect, then calling Play on every child ParticleSystem,
    /// restarts the particles from the beginning.
    /// </summary>
    private void playAgain()
    {
        ParticleSystem[] particles;
        if(mvo.local.type==0)
        {
            m_baoxiang_coin_effect.SetActive(false);
            m_baoxiang_coin_effect.SetActive(true);
            particles = m_baoxiang_coin_effect.GetComponentsInChildren<ParticleSystem>();
        }
        else
        {
            m_baoxiang_rmb_effect.SetActive(false);
            m_baoxiang_rmb_effect.SetActive(true);
            particles = m_baoxiang_rmb_effect.GetComponentsInChildren<ParticleSystem>();
        }

        for (int i = 0; i < particles.Length; i++)
        {
            particles[i].Play();
        }
    }

    private void finishTw()
    {
        if(mvo.local.type==0)
        {
            m_p_scale_coin.particleScale = 0.2f;
            m_p_scale_coin.updatescale();
            m_baoxiang_coin_effect.SetActive(true);


        }
        else
        {
            m_p_scale_rmb.particleScale = 0.2f;
            m_p_scale_rmb.updatescale();
            m_baoxiang_rmb_effect.SetActive(true);
        }
    }

    public override void OnHide()
    {
        Common.facade.SendNotification("mv_chest_hide_change",false);
        m_baoxiang_coin.SetActive(false);
        m_baoxiang_rmb.SetActive(false);
        // Restores the particle scale that playBaoxiang also uses for the next opening.
        m_p_scale_coin.particleScale = 0.5f;
        m_p_scale_rmb.particleScale = 0.5f;
        isCanClose = false;
        m_go_baoxiang.SetActive(false);

        m_scollview.ResetPos();

        // Stops a pending waitTime, so the list is not built after the window is hidden.
        StopCoroutine("waitTime");
        MyTools.DestroyChildren(m_list_grid.gameObject);
    }
    void Update()
    {
    	// Reapplies sorting order 5000 every frame on the visible chest's renderer. It reads mvo,
    	// which OnShow sets.
    	if (mvo.local.type == 0)
        {
            spine_baoxiang_coin.GetComponent<MeshRenderer>().sortingOrder = 5000;
            return;
        }
        spine_baoxiang_rmb.GetComponent<MeshRenderer>().sortingOrder = 5000;
    }
}
