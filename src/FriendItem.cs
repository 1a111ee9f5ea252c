/*
 * Displays one player row for friend lists and search results. The `vo` setter fills in the name,
 * level and sex icon. Unless the player is blocked (`isPingbi`), it also shows a room icon and a
 * status line. It picks either a downloaded custom avatar or a built-in head icon. A null or
 * non-FriendVO value leaves every widget as it was.
 */
using System;
using UnityEngine;

public class FriendItem : UIScrollViewLooperElement
{

    public UILabel m_txt_name;
    public UILabel m_txt_lv;
    public UILabel m_txt_state;
    public UITexture m_t_avatar;
    public UISprite m_s_room;
    public UISprite m_s_sex;
    public GameObject m_go_diy;
    public UITexture m_t_avatar_diy;

    FriendVO mvo;

    public GameObject m_go_sys;

    public override object vo
    {
        get
        {
            return mvo;
        }
        set
        {
            mvo = value as FriendVO;

            if (mvo != null)
            {
                m_txt_name.text = mvo.nick.ToString();
                m_txt_lv.text = Lang.Get("txt_lv_tip") + mvo.lv;
                m_s_sex.spriteName = "sex_" + mvo.sex;

                // For blocked players, both the status text and the room icon are hidden.
                if (mvo.isPingbi)
                {
                    m_txt_state.gameObject.SetActive(false);
                    m_s_room.gameObject.SetActive(false);

                }
                else
                {
                    m_txt_state.gameObject.SetActive(true);
                    m_s_room.gameObject.SetActive(true);

                    m_s_room.spriteName = "MS_" + mvo.roomType;

                    // The status key is built from the numeric state, for example state 1 reads
                    // "role_state_1". Players in a NEW_6 room always use the "role_state_2" text
                    // instead.
                    string stateStr = Lang.Get("role_state_" + mvo.state);
                    if (mvo.roomType == RoomType.NEW_6)
                    {
                        stateStr = Lang.Get("role_state_2");
                    }

                    if (mvo.isCHouRen)
                    {
                        // Adds a second line to the status with the eaten count formatted into
                        // "friend_eated_times".
                        stateStr = stateStr + "\n" + Lang.Get("friend_eated_times", mvo.eatedCount);
                    }

                    m_txt_state.text = stateStr;
                }



                // A non-empty `diyPicId` selects the custom-avatar branch. The two avatar
                // containers are toggled so that only one of them is visible.
                if (mvo.diyPicId != string.Empty)
                {
                    m_go_diy.SetActive(true);
                    m_go_sys.SetActive(false);


                    Common.imgDownload.SetAsyncImage(mvo.diyPicId, m_t_avatar_diy, 100);


                }
                else
                {
                    m_go_diy.SetActive(false);
                    m_go_sys.SetActive(true);


                    // The head icon loads asynchronously. The texture object is switched on only
                    // inside the callback, once the asset has arrived.
                    Common.res.GetHeadIconPicId(mvo.picId, delegate(UnityEngine.Object asset)
                    {
                        m_t_avatar.GetComponent<UITexture>().mainTexture = asset as Texture;
                        m_t_avatar.gameObject.SetActive(true);
                    });

                }


            }

        }
    }
}
