/*
 * A single entry of a live rank list that holds an id, shows a nickname and a bracketed number,
 * and shows a rank badge. The badge is sized from its sprite and scaled only on the first setRank
 * call.
 */
using UnityEngine;

public class BattleRankItem : MonoBehaviour
{
    public UILabel m_txt_rank;
    public UILabel m_txt_nick;
    public UILabel m_txt_num;
    
    public UISprite m_s_rank_bg;
    
    private int mNum = 0;
    private long mId = -1;
    private string mNick = string.Empty;

    private bool isfisrtTime = true;
    public long id
    {
        get
        {
            return mId;
        }
        set
        {
            mId = value;
        }
    }

    public string nick
    {
        get
        {
            return mNick;
        }
        set
        {
            mNick = value;
            m_txt_nick.text = mNick;
        }
    }

    public int num
    {
        get
        {
            return mNum;
        }
        set
        {
            mNum = value;
            // Zero or more shows as "(n)", for example "(5)". A negative value blanks the label.
            if (mNum >= 0)
            {
                m_txt_num.text = "(" + mNum + ")";
            }
            else
            {
                m_txt_num.text = string.Empty;
            }
        }
    }
    
    public void setRank(int rank)
    {
        // Only the first call resizes and scales the badge, to 0.4 for ranks up to 3 and 0.5
        // otherwise. A first setRank(2) gives 0.4, and a later setRank(5) swaps the sprite but
        // keeps the 0.4 scale.
        if (rank <= 3)
        {
            m_s_rank_bg.spriteName = "rank_" + rank;
            m_txt_rank.text = string.Empty;
            if (isfisrtTime)
            {
                m_s_rank_bg.MakePixelPerfect();
                m_s_rank_bg.transform.localScale = new UnityEngine.Vector3(0.4f, 0.4f, 0.4f);
                isfisrtTime = false;
            }
            
        }
        else
        {
            m_s_rank_bg.spriteName = "four";
            m_txt_rank.text = rank.ToString();
            if (isfisrtTime)
            {
                m_s_rank_bg.MakePixelPerfect();
                m_s_rank_bg.transform.localScale = new UnityEngine.Vector3(0.5f, 0.5f, 0.5f);
                isfisrtTime = false;
            }
            
        }
    }
} 
