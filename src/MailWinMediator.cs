/*
 * Mail list window. On show it requests the list from MailModel, and when mv_get_mail_list_succ
 * arrives it rebuilds one MailItem row per mail, keeping the rows in mailDic by mail id. The
 * delete button works in two steps: the first click turns on selection mode, and the next one
 * sends the selected ids. isdeling blocks further sends until a success or failure notification
 * arrives. Info and attachment notifications raised for the detail popup also update the matching
 * row here, and clicking a row opens that popup with the mail id.
 */
using UnityEngine;
using System.Collections;
using Game.FrameWork.Interfaces;
using System.Collections.Generic;

public class MailWinMediator : GWindow, INoticeResponder
{
    public GameObject m_btn_back;
    public GameObject m_btn_del;
    public UILabel m_txt_del;
    public UILabel m_txt_num;
    public UIScrollView m_scroll_list;
    public UIGrid m_grid_list;

    private MailModel mMailModel;
    /// <summary>
    /// Row lookup by mail id. It is filled only by updateList and emptied on hide, so notifications
    /// for mails not in the current list are ignored.
    /// </summary>
    private Dictionary<long,MailItem> mailDic = new Dictionary<long,MailItem>();
    private IList<string> _noticeList = new string[] { 
                                                       "mv_get_mail_list_succ",
                                                       "mv_delete_mail_succ",
                                                       "mv_delete_mail_fail",
                                                       "mv_get_mail_info_succ",
                                                       "mv_get_attachment_succ"
                                                     };
    /// <summary>
    /// isShowDel is selection mode; isdeling is true while a delete request is waiting for its
    /// reply.
    /// </summary>
    private bool isShowDel;
    private bool isdeling;

    /// <summary>
    /// Ids picked for deletion, kept in step with each MailVO's isDelSelect flag by onSelectClick.
    /// </summary>
    private List<long> mailSelectIds = new List<long>();

    public MailWinMediator()
    {
    }

    void Awake()
    {
        mMailModel = Common.facade.RetrieveModel("MailModel") as MailModel;
        UIEventListener.Get(m_btn_back).onClick = onBackClick;
        UIEventListener.Get(m_btn_del).onClick = onDelClick;
    }

    void onDelClick(GameObject go)
    {

        // In selection mode a click confirms: with ids selected it sends them, and with none it
        // just leaves selection mode. Outside selection mode the click enters it.
        if (isShowDel)
        {
            if (isdeling)
            {
                return;
            }
            if (mailSelectIds.Count > 0)
            {
                mMailModel.DoDeleteMailAsk(mailSelectIds);
                isdeling = true;
            }
            else
            {
                isShowDel = false;
                setBtn();
            }
           
        }
        else
        {
            isShowDel = true;
            setBtn();
        }
    }

    

    void onBackClick(GameObject go)
    {
        Common.ui.WinBack(null);
    }

    public IList<string> NotificationList()
    {
        return _noticeList;
    }

    public void NotifyHandler(INotification note)
    {
        switch (note.Type)
        {
            case "mv_get_mail_list_succ":
                onGetMailListSucc();
                break;
            case "mv_delete_mail_succ":
                onDelClickSucc();
                break;
            case "mv_delete_mail_fail":
                onDelFail();
                break;
            case "mv_get_mail_info_succ":
                onGetMailInfoSucc(note.Body as MailInfoVO );
                break;
            case "mv_get_attachment_succ":
                ongetAttachmentsucc((long)note.Body);
                break;
            default:
                break;
        }
    }

    void ongetAttachmentsucc(long mailId)
    {
        if (mailDic.ContainsKey(mailId))
        {
            // The vo is read, changed and assigned back because the MailItem setter is what
            // redraws the row.
            MailVO raw = mailDic[mailId].vo;
            raw.isGet = true;
            mailDic[mailId].vo = raw;
        }
        Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_get_succ_tip"));
    }
    void onGetMailInfoSucc(MailInfoVO mailinfovo)
    {
        if (mailDic.ContainsKey(mailinfovo.id))
        {
            MailVO raw = mailDic[mailinfovo.id].vo;
            // Once the details are fetched, the row's state is set to 1, which the row draws as
            // the mail_state_1 sprite.
            raw.state = 1;
            mailDic[mailinfovo.id].vo = raw;
        }
    }
    void onDelFail()
    {
        isdeling = false;
    }

    void onDelClickSucc()
    {
        // The selection is cleared and the rows are rebuilt from mMailModel.mailList before
        // selection mode ends.
        mailSelectIds.Clear();
        updateList();
        isdeling = false;
        isShowDel = false;
        setBtn();
    }

    void onGetMailListSucc()
    {
        updateList();
    }

    public override void OnShow(object data = null)
    {
        // Sets the shared mailNewState flag on ClientSocketState to 1 each time the window opens.
        ClientSocketState.mailNewState = 1;
        isdeling = false;
        isShowDel = false;
        setBtn();
        mMailModel.DoGetMailListAsk();
    }

    public override void OnHide()
    {
        isdeling = false;
        isShowDel = false;
        mailDic.Clear();
        MyTools.DestroyChildren(m_grid_list.gameObject);
        m_scroll_list.ResetPos();
        mailSelectIds.Clear();
    }

    void setBtn() {
        if (isShowDel)
        {
            m_txt_del.text = Lang.Get("m_del_sure_tip");
        }
        else
        {
            m_txt_del.text = Lang.Get("m_multi_del_tip");
        }
        updateShowDel(isShowDel);
    }

    void updateList()
    {
        // Full rebuild: old rows are destroyed and the dictionary emptied before one row is
        // created per model entry, so each mail id maps to its newest row.
        MyTools.DestroyChildren(m_grid_list.gameObject);
        m_scroll_list.ResetPos();
        mailDic.Clear();
        for (int i = 0; i < mMailModel.mailList.Count; i++)
        {
            MailVO vo = mMailModel.mailList[i];
            GameObject go = Common.res.AddChildLocal(m_grid_list.gameObject, "UI/Mail/MailItem");
            MailItem item = go.GetComponent<MailItem>();
            // Each row takes the current mode, so rows rebuilt during selection mode keep their
            // select buttons.
            item.isShowDel = isShowDel;
            item.vo = vo;
            UIEventListener.Get(item.gameObject).onClick = onItemClick;
            UIEventListener.Get(item.m_btn_select).onClick = onSelectClick;
            mailDic[vo.id] = item;
        }
        m_grid_list.needPlayAnim = true;
        m_grid_list.repositionNow = true;
        // Shows the count against the model's maximum, e.g. 12 mails with maxCount 50 gives 12/50.
        m_txt_num.text = (mMailModel.mailList.Count + "/" + mMailModel.maxCount);
    }

    void onSelectClick(GameObject go)
    {
        // The select button's parent is taken as the row, so the button must sit directly under
        // the MailItem object.
        MailVO vo = go.transform.parent.GetComponent<MailItem>().vo;
        if (vo != null)
        {
            // The flag is flipped, and the Contains checks keep mailSelectIds free of duplicates;
            // reassigning vo afterwards redraws the tick.
            vo.isDelSelect = !vo.isDelSelect;
            if (vo.isDelSelect && !mailSelectIds.Contains(vo.id))
            {
                mailSelectIds.Add(vo.id);
            }
            if (!vo.isDelSelect && mailSelectIds.Contains(vo.id))
            {
                mailSelectIds.Remove(vo.id);
            }
            mailDic[vo.id].vo = vo;
        }
    }

    void updateShowDel(bool isShowDel)
    {
        foreach (MailItem item in mailDic.Values)
        {
            item.isShowDel = isShowDel;
        }
    }

    void onItemClick(GameObject go)
    {
        MailVO vo = go.GetComponent<MailItem>().vo;
        if (vo != null)
        {
            // The mail id is passed boxed as an object, which MailInfoPop casts back to long.
            Common.ui.OpenPopUpWindow("UI/Mail/MailInfoPop", vo.id, true);
        }
    }
}
