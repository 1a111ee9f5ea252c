/*
 * Fills one sign-in row from a SevenVO. It sets the day label, and the state text and button from
 * the state. It rebuilds the reward grid from the local reward list, followed by the first-time
 * rewards when isFirst is set.
 */
using UnityEngine;

public class SevenItem : MonoBehaviour {


    public UILabel m_txt_day;
    public UILabel m_txt_state;

    public GameObject m_btn_state;

    public UIGrid m_grid_list;

    private SevenVO mvo;

    public SevenVO vo
    {
        get
        {
            return mvo;

        }
        set
        {
            mvo = value;
            m_txt_day.text = Lang.Get("m_sevenday_day_tip", mvo.day);
            // Only state 0 enables the claim button. A state other than -1, 0 or 1 leaves the
            // label and button as they were.
            switch(mvo.state)
            {
                case -1:
                    m_txt_state.text = Lang.Get("m_state_wdc_tip");
                    m_btn_state.GetComponent<UIButton>().isEnabled = false;
                    break;
                case 0:
                    m_txt_state.text = Lang.Get("m_state_klq_tip");
                    m_btn_state.GetComponent<UIButton>().isEnabled = true;
                    break;
                case 1:
                    m_txt_state.text = Lang.Get("m_state_ylq_tip");
                    m_btn_state.GetComponent<UIButton>().isEnabled = false;
                    break;
            }

            // Removes the previous rewards so setting vo again does not duplicate icons.
            MyTools.DestroyChildren(m_grid_list.gameObject);
            for (int i = 0; i < mvo.local.rewardList.Count; i++)
            {
                SevenReward tmpReward = Common.res.AddChildLocal(m_grid_list.gameObject, "UI/Activity/SevenReward").GetComponent<SevenReward>();
                tmpReward.vo = mvo.local.rewardList[i];
            }

            // First-time rewards are appended after the regular ones in the same grid.
            if(vo.isFirst)
            {

            for (int i = 0; i < mvo.local.firstRewardList.Count; i++)
            {
                SevenReward tmpReward = Common.res.AddChildLocal(m_grid_list.gameObject, "UI/Activity/SevenReward").GetComponent<SevenReward>();
                tmpReward.vo = mvo.local.firstRewardList[i];
            }
            }
            m_grid_list.repositionNow = true;
			
        }
    }

   
}
