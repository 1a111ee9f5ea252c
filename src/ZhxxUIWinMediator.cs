/*
 * Account window for the current role. It shows the nickname, id, head image and binding state
 * from InfoModel.selfRoleVO. It also offers binding with a verification code, changing the
 * password, switching account and device login. Each button checks its inputs and sends a request
 * to InfoModel, and replies come back as notifications handled in NotifyHandler. A successful code
 * request starts a 60-second cooldown that Update counts down each frame through setCoolTime.
 */
using UnityEngine;
using System.Collections;
using Game.FrameWork.Interfaces;
using System.Collections.Generic;
public class ZhxxUIWinMediator : GWindow, INoticeResponder
{
    public UITexture m_t_avatar;
    public UILabel m_txt_name;
    public UILabel m_txt_id;
    public UILabel m_txt_mail;
    public UIInput m_input_email;
    public UIInput m_input_pwd;
    public UIInput m_input_r_pwd;
    public UIInput m_input_old_pwd;
    public UIInput m_input_bind_pwd;
    public UIInput m_input_code_pwd;
    public GameObject m_btn_change;
    public GameObject m_btn_save;
    public GameObject m_btn_pwd;
    public GameObject m_go_bind;
    public GameObject m_go_binded;
    public GameObject m_btn_get_code;
    public UILabel m_txt_code_cool;
    public GameObject m_btn_dev;
    public UILabel m_txt_title;
    public GameObject m_go_diy;
    public GameObject m_go_sys;
    public UITexture m_t_avatar_diy;
    private InfoModel mInfoModel;
    /// <summary>
    /// cool_time_tick is the real time the last code reply arrived, cool_time the whole seconds
    /// left, and isUpdateCool whether Update keeps counting.
    /// </summary>
    private float cool_time_tick;
    private int cool_time;
    private bool isUpdateCool;
    private IList<string> _noticeList = new string[] { 
                                                       "mv_bind_role_succ",
                                                       "mv_change_pwd_succ",
                                                       "mv_bind_validation_succ"
                                                     };

    public ZhxxUIWinMediator()
    {

    }

    void Awake()
    {
        mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
        UIEventListener.Get(m_btn_change).onClick = onChangeClick;
        UIEventListener.Get(m_btn_save).onClick = onSaveClick;
        UIEventListener.Get(m_btn_pwd).onClick = onPwdClick;
        UIEventListener.Get(m_btn_dev).onClick = onDevClick;
        UIEventListener.Get(m_btn_get_code).onClick = onGeCodeClick;
    }

    void onGeCodeClick(GameObject go)
    {
        string email = m_input_email.value;
        // Accepts only a string of exactly 11 digits whose first digit is 1; anything else shows a
        // format tip and sends nothing.
        System.Text.RegularExpressions.Regex reg_mail = new System.Text.RegularExpressions.Regex(@"^1\d{10}$");
        if (!reg_mail.IsMatch(email))
        {
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("email_format_err_tip"));
            return;
        }
        mInfoModel.DoBindValidationAsk(email);
    }

    void setCoolTime()
    {
        // Remaining whole seconds of the 60-second cooldown, truncated by the cast; e.g. 15.4 s
        // elapsed gives 44.6 and shows 44, while 59.5 s elapsed gives 0 and re-enables the button.
        cool_time = (int)(60f - (Time.realtimeSinceStartup - cool_time_tick));
        if (cool_time > 0)
        {
            isUpdateCool = true;
            // The button stays disabled while seconds remain, so no further code request can be
            // sent during the cooldown.
            m_btn_get_code.GetComponent<UIButton>().isEnabled = false;
            m_txt_code_cool.text = MyTools.TimeFormat(cool_time);
        }
        else
        {
            cool_time_tick = 0;
            isUpdateCool = false;
            m_btn_get_code.GetComponent<UIButton>().isEnabled = true;
            m_txt_code_cool.text = Lang.Get("m_get_code_tip");
        }
    }

    void onDevClick(GameObject go)
    {
        // Logs in with the device id and an empty password; OnShow makes this button visible only
        // for a bound role.
        mInfoModel.DoLoginAsk(Common.devId, string.Empty, 0, false);
    }

    void onPwdClick(GameObject go)
    {
        // The new password is read from the bind-password field, and both it and the old password
        // must be non-empty.
        string new_pwd = m_input_bind_pwd.value;
        string old_pwd = m_input_old_pwd.value;
        if (new_pwd == string.Empty || old_pwd == string.Empty)
        {
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("pwd_none_tip"));
            return;
        }
        mInfoModel.DoChangePwdAsk(old_pwd,new_pwd);
    }

    void onSaveClick(GameObject go)
    {
        string email = m_input_email.value;
        string pwd = m_input_pwd.value;
        string r_pwd = m_input_r_pwd.value;
        string code = m_input_code_pwd.value;
        // The checks run in order and stop at the first failure: number format, password present,
        // passwords match, code present.
        System.Text.RegularExpressions.Regex reg_mail = new System.Text.RegularExpressions.Regex(@"^1\d{10}$");
        if (!reg_mail.IsMatch(email))
        {
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("email_format_err_tip"));
            return;
        }
        if (pwd == string.Empty)
        {
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("pwd_none_tip"));
            return;
        }
        if (pwd != r_pwd)
        {
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("pwd_rpwd_err_tip"));
            return;
        }
        if(code == string.Empty)
        {
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_get_code_none_tip"));
            return;
        }
        // The account id is read from the accId PlayerPrefs key, the same key that updateInfo
        // shows once the role is bound.
        string accId = PlayerPrefs.GetString("accId");
        mInfoModel.DoBindRoleAsk(accId, email, pwd, code);
    }

    void onChangeClick(GameObject go)
    {
        Common.ui.OpenPopUpWindow("UI/Info/ChangeAccIdPop",null,true);
    }

    public IList<string> NotificationList()
    {
        return _noticeList;
    }

    public void NotifyHandler(INotification note)
    {
        switch (note.Type)
        {
            case "mv_bind_role_succ":
                onBindRoleSucc();
                break;
            case "mv_change_pwd_succ":
                onPwdSucc();
                break;
            case "mv_bind_validation_succ":
                onGetCodeSucc();
                break;
            default:
                break;
        }
    }

    void onGetCodeSucc()
    {
        // The cooldown starts on the successful code reply, not on the click, so a request with no
        // reply leaves the button usable.
        cool_time_tick = Time.realtimeSinceStartup;
        setCoolTime();
        Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_get_code_succ_tip"));
    }

    void onPwdSucc()
    {
        m_input_pwd.value = string.Empty;
        m_input_bind_pwd.value = string.Empty;
        m_input_old_pwd.value = string.Empty;
        m_input_r_pwd.value = string.Empty;
        Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("pwd_change_succ"));
    }

    void onBindRoleSucc()
    {
        // The bound flag is set on the cached role locally, and updateInfo then swaps to the bound
        // panel; m_btn_dev only changes at the next OnShow.
        mInfoModel.selfRoleVO.isBindAcc = true;
        m_input_bind_pwd.value = string.Empty;
        m_input_pwd.value = string.Empty;
        m_input_old_pwd.value = string.Empty;
        m_input_r_pwd.value = string.Empty;
        updateInfo();
    }

    void updateInfo()
    {
        m_txt_name.text = mInfoModel.selfRoleVO.nick;
        // A non-empty diyHeadId loads the custom image by download. Otherwise the system icon for
        // headId is loaded asynchronously and shown in the callback.
        if (mInfoModel.selfRoleVO.diyHeadId != string.Empty)
        {
            m_go_diy.SetActive(true);
            m_go_sys.SetActive(false);
            Common.imgDownload.SetAsyncImage(mInfoModel.selfRoleVO.diyHeadId, m_t_avatar_diy, 500);
        }
        else
        {
            m_go_diy.SetActive(false);
            m_go_sys.SetActive(true);
            Common.res.GetHeadIconPicId(mInfoModel.selfRoleVO.headId,
                asset =>
                {
                    m_t_avatar.GetComponent<UITexture>().mainTexture = asset as Texture;
                    m_t_avatar.gameObject.SetActive(true);
                }
                );
        }
        m_txt_id.text = mInfoModel.selfRoleVO.roleId.ToString();
        // Cleared first so that an unbound role shows no account text.
        m_txt_mail.text = string.Empty;
        if (mInfoModel.selfRoleVO.isBindAcc)
        {
            m_go_binded.SetActive(true);
            m_go_bind.gameObject.SetActive(false);
            m_txt_mail.text = PlayerPrefs.GetString("accId");
            m_txt_title.text = Lang.Get("zhxx_title_2");
        }
        else
        {
            m_go_bind.gameObject.SetActive(true);
            m_go_binded.SetActive(false);
            m_txt_title.text = Lang.Get("zhxx_title_1");
        }
    }

    public override void OnShow(object data = null)
    {
        // Paired with RemoveResponder in OnHide, so the registration lasts only while the window
        // is shown.
        Common.facade.RegisterResponder(this);
        if (mInfoModel.selfRoleVO.isBindAcc)
        {
            m_btn_dev.SetActive(true);
        }
        else
        {
            m_btn_dev.SetActive(false);
        }
        updateInfo();
    }

    public override void OnHide()
    {
        Common.facade.RemoveResponder(this);
        // Every input is emptied on hide so typed passwords and codes do not reappear on the next
        // show.
        m_input_pwd.value = string.Empty;
        m_input_bind_pwd.value = string.Empty;
        m_input_old_pwd.value = string.Empty;
        m_input_r_pwd.value = string.Empty;
        m_input_email.value = string.Empty;
        m_input_code_pwd.value = string.Empty;
    }

    void Update()
    {
        // While counting, setCoolTime runs every frame to refresh the label, and it clears
        // isUpdateCool itself when the time runs out.
        if (isUpdateCool)
        {
            if (cool_time > 0)
            {
                setCoolTime();
                
            }
            else
            {
                isUpdateCool = false;
                cool_time_tick = 0;
                m_btn_get_code.GetComponent<UIButton>().isEnabled = true;
                m_txt_code_cool.text = Lang.Get("m_get_code_tip");
            }
        }
    }
}
