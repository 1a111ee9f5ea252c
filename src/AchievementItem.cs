/*
 * Fills one scrolling achievement row from an AchievementVO: the `vo` setter writes the name,
 * shows either a progress bar or a finished marker, enables the claim button according to the
 * state, and rebuilds the reward icons. The looper can assign a new VO to a row it already
 * created, so every widget is reset on each assignment.
 */
using UnityEngine;

public class AchievementItem : UIScrollViewLooperElement
{

    public UILabel m_txt_reward;
    public UILabel m_txt_name;
    public UISprite m_s_state;

    public GameObject m_btn_get;
    public UILabel m_txt_jindu;

    public UISlider m_jindu_bar;

    public UISprite m_s_icon;
    public UILabel m_txt_num;

    public UIGrid m_grid_list;

    AchievementVO mvo;

    public override object vo
    {
        get
        {
            return mvo;
        }
        set
        {
            mvo = value as AchievementVO;

            m_txt_name.text = mvo.localvo.name;
            // The finished marker and the claim button start hidden; only the switch below turns
            // one of them back on.
            m_s_state.gameObject.SetActive(false);
            m_btn_get.SetActive(false);

            if (mvo.state != 1)
            {
                m_txt_jindu.text = mvo.num + "/" + mvo.localvo.count;
                // Both operands are cast to float because integer division would give 0 for any
                // partial progress; for example, 3 of 10 gives a bar value of 0.3.
                m_jindu_bar.value = (float)mvo.num / (float)mvo.localvo.count;

                m_jindu_bar.gameObject.SetActive(true);
            }
            else
            {
                m_jindu_bar.gameObject.SetActive(false);
                m_txt_jindu.text = string.Empty;
            }


            // State -1 shows the button but disables it, 0 enables it, and 1 shows the finished
            // marker instead. Any other value leaves both hidden.
            switch (mvo.state)
            {
                case -1:
                    m_btn_get.SetActive(true);
                    m_btn_get.GetComponent<UIButton>().isEnabled = false;
                    break;
                case 0:
                    m_btn_get.SetActive(true);
                    m_btn_get.GetComponent<UIButton>().isEnabled = true;
                    break;
                case 1:
                    m_s_state.gameObject.SetActive(true);
                    break;
            }

            // The old reward icons are destroyed first, so a reused row never keeps rewards from
            // its previous VO.
            MyTools.DestroyChildren(m_grid_list.gameObject);

            for (int i = 0; i < mvo.localvo.rewardList.Count; i++)
            {
                SevenReward reward = Common.res.AddChildLocal(m_grid_list.gameObject, "UI/Activity/SevenReward").GetComponent<SevenReward>();

                reward.vo = mvo.localvo.rewardList[i];

                // The drag script lets a drag that starts on a reward icon still scroll the
                // surrounding list.
                reward.gameObject.AddComponent<UIDragScrollView>();

            }

            // Asks the grid to lay out the newly added reward children again.
            m_grid_list.repositionNow = true;
        }
    }
}
