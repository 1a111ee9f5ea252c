/*
 * Shows a skill icon named "skill" plus its skillId, with a countdown label. Update recomputes the
 * seconds left each frame and clears the label once it reaches zero.
 */
using UnityEngine;
using Game.FrameWork.Interfaces;

public class SkillItem : MonoBehaviour
{
	public UILabel m_txt_time;
	public UISprite m_icon;
	private SkillInfoVO mvo;

	private int lastTime;
	private bool isLastReward ;

	public SkillInfoVO vo
	{
		set
		{
			mvo = value;
			Debug.Log("++++++++++++++++++++++++"+mvo.time);
			m_icon.spriteName = "skill"+mvo.skillId;
			m_icon.MakePixelPerfect();
			setLastTime();
		}
		get
		{
			return mvo;
		}
	}

	void Update()
	{
		if (isLastReward)
		{
			if (lastTime > 0)
			{
				setLastTime();
			}
			else
			{
				m_txt_time.text = string.Empty;
				isLastReward = false;
			}
		}
	}

	private void setLastTime()
	{
		// The cast truncates toward zero; for example time 30, timeTick 100 and a clock of 110.4
		// give 19, shown as "19S".
		lastTime = (int)(mvo.time - (Time.realtimeSinceStartup - mvo.timeTick));
		isLastReward = true;
		m_txt_time.text = lastTime+"S";
	}
}
