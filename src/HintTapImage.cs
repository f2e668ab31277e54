/*
 * Blinks an image between two sprites, swapping every 0.7 seconds; each enable restarts from the
 * off sprite with the timer at zero.
 */
using UnityEngine;

public class HintTapImage : MonoBehaviour
{
	public	UnityEngine.UI.Image	m_TapImage;
	public	Sprite m_TapSprite;
	public	Sprite m_TapOffSprite;

	private	float	m_Timer;
	private	bool	m_OnTap;

	void OnEnable()
	{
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
