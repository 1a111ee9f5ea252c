/*
 * Popup showing one mail. OnShow takes a mail id and asks MailModel for its details, and the
 * mv_get_mail_info_succ reply fills the title, content, claimed mark and one reward item per
 * attachment. The delete and get buttons send requests for the mail currently held in mvo. The
 * popup closes itself when a delete or attachment success notification arrives. mvo is cleared at
 * each show, so it always belongs to the latest info reply.
 */
using UnityEngine;
using System.Collections;
using Game.FrameWork.Interfaces;
using System.Collections.Generic;
public class MailInfoPop : GWindow, INoticeResponder
{
    public UILabel m_txt_title;
    public UILabel m_txt_info;
    public UISprite m_s_isget;
    public UIGrid m_fujin_list;
    public UIScrollView m_fujian_scroll;
    public UIScrollView m_info_scroll;
    public GameObject m_btn_del;
    public GameObject m_btn_close;
    public GameObject m_btn_top_close;
    public GameObject m_btn_get;
    public GameObject m_fujin_go;

    /// <summary>
    /// Details of the mail on screen; null between OnShow and the info reply.
    /// </summary>
    private MailInfoVO mvo;

    private MailModel mMailModel;

    private IList<string> _noticeList = new string[] {
                                                          "mv_get_mail_info_succ",
                                                          "mv_delete_mail_succ",
                                                          "mv_get_attachment_succ"
                                                      };

    public MailInfoPop()
    {

    }

    void Awake()
    {
        mMailModel = Common.facade.RetrieveModel("MailModel") as MailModel;
        UIEventListener.Get(m_btn_del).onClick = onDelClick;
        UIEventListener.Get(m_btn_close).onClick = onCloseClick;
        UIEventListener.Get(m_btn_top_close).onClick = onCloseClick;
        UIEventListener.Get(m_btn_get).onClick = onGetClick;
    }

    void onGetClick(GameObject go)
    {
        // Claims only when not yet claimed and there is at least one attachment; mvo is set only
        // after the info reply, so clicks before it arrive do nothing.
        if (mvo != null && !mvo.isGet)
        {
            if (mvo.list_attachment.Count > 0)
            {
                mMailModel.DoGetAttachmentAsk(mvo.id);
            }
        }
    }

    void onCloseClick(GameObject go)
    {
        Common.ui.ClosePopUpWinByName(winName);
    }

    void onDelClick(GameObject go)
    {
        if (mvo == null)
        {
            return;
        }
        // The model takes a list of ids, so the single mail is wrapped in a one-element list.
        List<long> delIds = new List<long>();
        delIds.Add(mvo.id);
        mMailModel.DoDeleteMailAsk(delIds);
    }

    public IList<string> NotificationList()
    {
        return _noticeList;
    }

    public void NotifyHandler(INotification note)
    {
        switch (note.Type)
        {
            case "mv_get_mail_info_succ":
                onGetMailInfoSucc(note.Body as MailInfoVO);
                break;
            case "mv_delete_mail_succ":
                onDelClickSucc();
                break;
            case "mv_get_attachment_succ":
                ongetAttachmentSucc();
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// The notification body is not read, so the popup closes for any mail's attachment success.
    /// </summary>
    void ongetAttachmentSucc()
    {
        Common.ui.ClosePopUpWinByName(winName);
    }

    void onDelClickSucc()
    {
        Common.ui.ClosePopUpWinByName(winName);
    }

    void onGetMailInfoSucc(MailInfoVO mailInfoVO)
    {
        updateMailInfo(mailInfoVO);
    }

    public override void OnShow(object data = null)
    {
        // With no data, the previous content and mvo stay as they were and no request is sent.
        if (data == null)
        {
            return;
        }
        // data must be a boxed long; the mail list window opens this popup with a MailVO id.
        long id = (long)data;
        mvo = null;
        mMailModel.DoGetMailInfoAsk(id);
        m_info_scroll.ResetPos();
    }

    public override void OnHide()
    {
        // Attachment items are destroyed on hide, so they cannot show under the next mail before
        // its reply arrives.
        MyTools.DestroyChildren(m_fujin_list.gameObject);
        m_fujian_scroll.ResetPos();
    }

    void updateMailInfo(MailInfoVO infoVo)
    {
        mvo = infoVo;
        m_txt_title.text = mvo.title;
        m_txt_info.text = mvo.content;
        m_s_isget.gameObject.SetActive(mvo.isGet);
        // Old items are removed first so that repeated info replies do not stack attachment rows.
        MyTools.DestroyChildren(m_fujin_list.gameObject);
        m_fujian_scroll.ResetPos();
        if (mvo.list_attachment.Count <= 0)
        {
            m_fujin_go.SetActive(false);
        }
        else
        {
            m_fujin_go.SetActive(true);
            for (int i = 0; i < mvo.list_attachment.Count; i++)
            {
                RewardDropVO reward = mvo.list_attachment[i];
                GameObject fuJinItem = Common.res.AddChildLocal(m_fujin_list.gameObject, "UI/Activity/SevenReward");
                SevenReward rewardItem = fuJinItem.GetComponent<SevenReward>();
                // UIDragScrollView lets a drag that starts on an item scroll the attachment list.
                rewardItem.gameObject.AddComponent<UIDragScrollView>();
                rewardItem.vo = reward;
            }
            // Asks the grid to lay out the new children on its next update.
            m_fujin_list.repositionNow = true;
        }
        bool hasFujin = mvo.list_attachment.Count > 0 ? true : false;
        // Close shows when the mail is claimed or has no attachments, and Get shows only when it
        // is unclaimed with attachments, so exactly one of the two is visible; e.g. isGet false
        // with 2 attachments shows Get and hides Close.
        m_btn_close.SetActive(mvo.isGet || !hasFujin);
        m_btn_get.SetActive(!mvo.isGet && hasFujin);
    }
}
