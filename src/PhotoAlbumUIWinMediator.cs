/*
 * Shows the selected role's photo album as a grid of up to four thumbnails and a large preview of
 * the current photo. For the player's own album it also offers delete, set and add-photo actions.
 * The window handles framework notifications while it is shown. Clicking the add slot asks the
 * model for an upload code, and the reply opens the native photo picker through an Android Java
 * object; the picker's JSON result is then parsed and its file id passed to the model.
 * mCurPhotoFileId is the selection shared by the grid build, the preview and both buttons.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;
using System;
using LitJson;

public class PhotoAlbumUIWinMediator : GWindow, INoticeResponder
{
    public UIGrid m_head_grid;
    public GameObject m_btn_del;
    public UITexture m_t_photo;
    public GameObject m_select_go;
    public UISprite m_s_state;
    public GameObject m_btn_set;
    public GameObject m_go_self_tip;

    private InfoModel mInfoModel;
    private Dictionary<int, PhotoItem> photoDics = new Dictionary<int, PhotoItem>();
    /// <summary>
    /// Set when a confirmed delete request is sent and cleared by the success or failure
    /// notification, so repeated delete clicks are ignored in between; OnHide also clears it.
    /// </summary>
    private bool isDeling = false;
    private int lastRoleId = 0;
    /// <summary>
    /// Notification types this window answers; the framework reads them through NotificationList
    /// once OnShow registers the responder.
    /// </summary>
    private IList<string> _noticeList = new string[] { "mv_login_succ", "mv_delete_diy_picid_succ"
        , "mv_get_tst_code_succ", "mv_upload_success_succ", "mv_delete_diy_picid_fail", "mv_get_other_role_succ", "vv_photo_upload_back" };
    /// <summary>
    /// Empty means no photo is selected: set and delete clicks then do nothing, and initPhoteGrid
    /// falls back to the first photo.
    /// </summary>
    private string mCurPhotoFileId = string.Empty;

    /// <summary>
    /// Raw JSON text returned by the photo picker, kept until a successful result is handed to the
    /// model and then emptied.
    /// </summary>
    private string uploadcode = string.Empty;
    void Awake()
    {
        mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
        UIEventListener.Get(m_btn_del).onClick = onDelClick;
        UIEventListener.Get(m_btn_set).onClick = onSetClick;
    }

    void onSetClick(GameObject go)
    {
        if (mCurPhotoFileId == string.Empty)
        {
            return;
        }
        mInfoModel.DoChangeCosDiyPicIdAsk(mCurPhotoFileId);
    }

    void onDelClick(GameObject go)
    {
        if (isDeling)
        {
            return;
        }
        if (mCurPhotoFileId == string.Empty)
        {
            return;
        }
        // The delete request is only sent from the alert callback, which receives 1 when the
        // player confirms.
        Alert.ShowAlert(delCallBack, Lang.Get("m_del_pic_tip"), false);
    }

    private void delCallBack(int ok)
    {
        if (ok == 1)
        {
            mInfoModel.DoDeleteDiyPicIdAsk(mCurPhotoFileId);
            // Raised after the request goes out; the success or failure notification lowers it
            // again.
            isDeling = true;
        }
    }

    #region INoticeResponder 成员

    public IList<string> NotificationList()
    {
        return _noticeList;
    }

    public void NotifyHandler(Game.FrameWork.Interfaces.INotification note)
    {
        switch (note.Type)
        {
            case "mv_delete_diy_picid_succ":
                onDelPicSucc();
                break;
            case "mv_get_tst_code_succ":
                onGetTstCodeSucc(note.Body as string);
                break;
            case "mv_upload_success_succ":
                onUploadSucc();
                break;
            case "mv_delete_diy_picid_fail":
                isDeling = false;
                break;
            case "mv_get_other_role_succ":
                onGetOtherRoleSucc();
                break;
            case "vv_photo_upload_back":
                onPhotoUpLoadSucc(note.Body as string);
                break;

            // After login, any picker result still flagged in Common.uploadPhotoBack is reported
            // through uploadsuccCallTOGS.
            case "mv_login_succ":
                onLoginSucc();
                break;
        }
    }

    private void onLoginSucc()
    {
        uploadsuccCallTOGS();
    }

    void uploadsuccCallTOGS()
    {
        // Common.uploadPhotoBack marks a picker result waiting to be reported; it is cleared
        // first, so each result is handled at most once even when a later step returns early.
        if (Common.uploadPhotoBack)
        {
            Common.uploadPhotoBack = false;
            if (uploadcode == string.Empty)
            {
                Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_upload_img_fail"));
                return;
            }
            // Expects an object with code, message and data, where data holds download_url and
            // fileid; data is written back out with ToJson and parsed again to read its fields.
            // For example {"code":0,"message":"","data":{"fileid":"a","download_url":"u"}} yields
            // fileid "a".
            JsonData json = JsonMapper.ToObject(new JsonReader(uploadcode));

            int code = int.Parse(json["code"].ToString());
            string jsondata = json["data"].ToJson();
            string message = json["message"].ToString();
            JsonData jsonlocal = JsonMapper.ToObject(new JsonReader(jsondata));
            string download_url = jsonlocal["download_url"].ToString();
            string fileid = jsonlocal["fileid"].ToString();
            // A nonzero code shows the failure tip with the returned message and leaves uploadcode
            // and the model untouched.
            if (code != 0)
            {
                Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_upload_img_fail") + ":" + message);
                return;
            }
            // Only a successful upload's file id becomes the selected photo when the grid is next rebuilt.
            mInfoModel.uploadFileId = fileid;

            mInfoModel.DoUploadInfoSucc(fileid);

            uploadcode = string.Empty;
        }
    }

    void onPhotoUpLoadSucc(string code)
    {
        onChoosePhotoBack(code);
    }

    void onGetOtherRoleSucc()
    {
        initPhoteGrid();
    }

    void onUploadSucc()
    {
        // Sends "vv_social_tab_change" with the selected role and the photo tab, which makes the
        // social window rebuild its tabs and open this album again.
        Hashtable data =new Hashtable();
        data["roleId"] = mInfoModel.roleInfoVOSelect.roleId;
        data["type"] = ESocialType.photo;
        Common.facade.SendNotification("vv_social_tab_change", data);
    }

    void onGetTstCodeSucc(string fileId)
    {
        // The using block disposes the Java object after the call; openPhoto receives the access
        // app id, bucket and key sign, the file id from the notification, and the photo quality
        // and width from Common.
        using (AndroidJavaObject jo = new AndroidJavaObject("com.briraria.briraria.AndroidTools"))
        {
            jo.Call("openPhoto", Common.AccessAppId.ToString(), Common.AccessBucket, Common.AccessKeySign, fileId, Common.photoQuality, Common.photoWidth);
        }
    }

    void onChoosePhotoBack(string code)
    {
        // Stores the result and raises the pending flag before reporting, so it follows the same
        // path as a result left pending until login.
        uploadcode = code;
        Common.uploadPhotoBack = true;
        uploadsuccCallTOGS();
    }

    void onDelPicSucc()
    {
        isDeling = false;
        // Drops the cached images for this id at sizes 100 and 400; this must happen before the
        // selection is emptied, because it needs the id.
        Common.imgDownload.clearFileImg(mCurPhotoFileId,100);
        Common.imgDownload.clearFileImg(mCurPhotoFileId, 400);
        mCurPhotoFileId = string.Empty;
        // With the selection empty, the rebuild selects the first remaining photo.
        initPhoteGrid();
    }

    #endregion

    public override void OnShow(object data = null)
    {
        Common.facade.RegisterResponder(this);
        initPhoteGrid();
    }
    public override void OnHide()
    {
        // Unregistering stops the hidden window from reacting to upload and delete notifications.
        Common.facade.RemoveResponder(this);
        isDeling = false;
        mCurPhotoFileId = string.Empty;
    }

    private void initPhoteGrid()
    {
        if (this.gameObject == null)
        {
            return;
        }
        // A freshly uploaded file id becomes the selection once, then is consumed.
        if (mInfoModel.uploadFileId != string.Empty)
        {
            mCurPhotoFileId = mInfoModel.uploadFileId;
            mInfoModel.uploadFileId = string.Empty; ;
        }
        // Viewing another role drops the current selection, including one just taken from an
        // upload, so one album's file id is never previewed for another.
        if (mInfoModel.lastRoleId != mInfoModel.roleInfoVOSelect.roleId)
        {
            mInfoModel.lastRoleId = mInfoModel.roleInfoVOSelect.roleId;
            mCurPhotoFileId = string.Empty;
        }
        MyTools.DestroyChildren(m_head_grid.gameObject);
        int count = mInfoModel.roleInfoVOSelect.photoLists.Count;
        // The player's own album gets one extra slot, used for the add button.
        bool isSelfInfo = mInfoModel.roleInfoVOSelect.roleId == mInfoModel.selfRoleVO.roleId ? true : false;
        int max = mInfoModel.roleInfoVOSelect.photoLists.Count;
        if (isSelfInfo)
        {
            max+=1;
        }
        // Slots are capped at four. Own album with 3 photos: 4 slots, the last an add button. Own
        // album with 4 photos: 4 slots and no add button. Another role with 2 photos: 2 slots.
        max = max > 4 ? 4 : max;
        for (int i = 0; i < max; i++)
        {
            GameObject go = Common.res.AddChildLocal(m_head_grid.gameObject, "UI/Social/PhotoItem");
            PhotoItem item = go.GetComponent<PhotoItem>();
            item.isShowKuang = false;
            // When the album has photos and nothing is selected, the first photo is selected;
            // after that the selection is non-empty, so later iterations leave it alone.
            if (count > 0 && mCurPhotoFileId == string.Empty)
            {
                mCurPhotoFileId = mInfoModel.roleInfoVOSelect.photoLists[0].diyPhotoId;
            }
            if (i < count)
            {
                item.vo = mInfoModel.roleInfoVOSelect.photoLists[i];
            }
            else
            {
                // Slots past the photo count become add buttons; only the own album's extra slot
                // can reach here.
                item.vo = null;
                item.isShowAdd = true;
            }
            UIEventListener.Get(item.gameObject).onClick = onPhotoItemClick;
        }
        updateBigImg();
        // The grid is laid out again after its children were replaced.
        m_head_grid.repositionNow = true;

    }

    void onPhotoItemClick(GameObject go)
    {
        PhotoItem item = go.GetComponent<PhotoItem>();
        PhotoVO vo = item.vo;
        // The add slot asks the model for an upload code; the "mv_get_tst_code_succ" reply then
        // opens the picker.
        if (vo == null && item.isShowAdd)
        {
            mInfoModel.DoGetTSTCodeAsk();
        }
        else
        {
            mCurPhotoFileId = vo.diyPhotoId;
            updateBigImg();
        }
    }

    void updateBigImg()
    {
        // Every control is hidden first and then shown again according to the selection, so
        // nothing from a previous selection stays on screen.
        m_btn_set.SetActive(false);
        m_btn_del.SetActive(false);
        m_t_photo.mainTexture = null;
        m_t_photo.gameObject.SetActive(false);
        m_select_go.SetActive(false);
        m_s_state.gameObject.SetActive(false);
        bool isSelfInfo = mInfoModel.roleInfoVOSelect.roleId == mInfoModel.selfRoleVO.roleId ? true : false;
        m_go_self_tip.SetActive(isSelfInfo);
        if (mCurPhotoFileId != string.Empty)
        {
            if (isSelfInfo)
            {
                m_btn_del.SetActive(true);
            }
            // The preview loads the selected file at size 500.
            Common.imgDownload.SetAsyncImage(mCurPhotoFileId, m_t_photo, 500);
            m_t_photo.gameObject.SetActive(true);
            // getPhoto also moves and shows the selection marker next to the matching thumbnail.
            PhotoVO mvo = getPhoto(mCurPhotoFileId);
            if (mvo != null)
            {
                // State 1 shows no badge and lets the owner use the set button. Any other state
                // shows the badge sprite "photo_state_" plus the state (state 2 gives
                // "photo_state_2") and keeps the set button hidden.
                if (mvo.state == 1)
                {
                    m_s_state.gameObject.SetActive(false);
                    m_btn_set.SetActive(isSelfInfo);
                }
                else
                {
                    m_s_state.gameObject.SetActive(true);
                    m_s_state.spriteName = "photo_state_" + mvo.state;
                }
            }

        }
    }

    /// <summary>
    /// Searches the selected role's photos in order by diyPhotoId. On a match it puts m_select_go
    /// at y = 150 − i·104 (row 2 gives −58) and shows it. With no match it returns null and the
    /// marker stays hidden.
    /// </summary>
    PhotoVO getPhoto(string fileId)
    {
        PhotoVO vo = null;
        for (int i = 0; i < mInfoModel.roleInfoVOSelect.photoLists.Count; i++)
        {
            PhotoVO _vo = mInfoModel.roleInfoVOSelect.photoLists[i];
            if (_vo.diyPhotoId == fileId)
            {
                vo = _vo;
                m_select_go.transform.localPosition = new Vector3(-320, 150-i*104, 0);
                m_select_go.SetActive(true);
                break;
            }
        }
        return vo;
    }
}
