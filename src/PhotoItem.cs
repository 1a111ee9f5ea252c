/*
 * One thumbnail slot in the album grid. Assigning vo shows that photo at size 100 with a state
 * badge, or empties the slot when vo is null. The add-button and frame flags are stored, so the vo
 * setter can apply them again; the album sets isShowKuang before vo and isShowAdd after it.
 */
using UnityEngine;

public class PhotoItem : MonoBehaviour
{
    public UITexture m_t_avatar;
    public UISprite m_s_state;
    public GameObject m_btn_add;
    public GameObject m_s_kuang;
    PhotoVO mvo;
    bool mIsShowAdd = false;
    bool mIsShowKuang = true;
    public PhotoVO vo
    {
        get { return mvo; }
        set
        {
            mvo = value;
            // A null photo hides the thumbnail, the badge and the frame.
            if (mvo == null)
            {
                m_t_avatar.mainTexture = null;
                m_t_avatar.gameObject.SetActive(false);
                m_s_state.gameObject.SetActive(false);
                m_s_kuang.gameObject.SetActive(false);
            }
            else
            {
                Common.imgDownload.SetAsyncImage(mvo.diyPhotoId, m_t_avatar, 100);
                // State 1 hides the badge; any other state shows the sprite "photo_state_" plus
                // the state.
                if (mvo.state == 1)
                {
                    m_s_state.gameObject.SetActive(false);
                }
                else
                {
                    m_s_state.spriteName = "photo_state_" + mvo.state;
                    m_s_state.gameObject.SetActive(true);
                }
                
                m_t_avatar.gameObject.SetActive(true);
                m_s_kuang.gameObject.SetActive(mIsShowKuang);
            }
            // The stored add flag is applied again in both branches.
            m_btn_add.SetActive(mIsShowAdd);
        }
    }

    public bool isShowAdd
    {
        get { return mIsShowAdd; }
        set
        {
            mIsShowAdd = value;
            m_btn_add.SetActive(mIsShowAdd);
        }
    }

    public bool isShowKuang
    {
        get { return mIsShowKuang; }
        set
        {
            mIsShowKuang = value;
            m_s_kuang.SetActive(mIsShowKuang);
        }
    }
}
