/*
 * Adds to the localized page a tap image that blinks between two sprites every 0.7 seconds,
 * starting from the off sprite with a zeroed timer on each enable.
 */
using UnityEngine;

public class HowToPlayPage1 : HowToPlayPage {
	public	UnityEngine.UI.Image	m_TapImage;
	public	Sprite		m_TapSprite;
	public	Sprite		m_TapOffSprite;

	float	m_Timer;
	bool	m_OnTap;

	protected override void OnEnable()
	{
		base.OnEnable ();

		m_Timer = 0.0f;
		m_TapImage.sprite = m_TapOffSprite;
		m_OnTap = false;
	}

	void Update ()
	{
		m_Timer += Time.deltaTime;
		if (m_Timer >= 0.7f)
		{
			if (m_OnTap == true)
			{
				m_TapImage.sprite = m_TapOffSprite;
			}
			else
			{
				m_TapImage.sprite = m_TapSprite;
			}
			m_OnTap = !m_OnTap;
			m_Timer = 0.0f;
		}
	}
}
