/*
 * On each enable, shows the Arabic title object for Arabic and the normal title object otherwise,
 * keeping the two mutually exclusive.
 */
using UnityEngine;

public class TitleUIObj : MonoBehaviour {
	
	public GameObject	m_TitleTextObj;
	public GameObject	m_EscapeGameText;
	public GameObject	m_TitleText;

	public GameObject	m_ARTitleTextObj;
	public GameObject	m_AREscapeGameText;
	public GameObject	m_ARTitleText;
	public GameObject	m_EscapeGameTextBGObj;
	public GameObject	m_TitleTextBGObj;

	public GameObject	m_TitleButtonObj;
	public GameObject	m_MyAdsBannerButtonObj;
	public GameObject	m_LanguageButtonObj;

	
	/// <summary>
	/// 有効になったらコールされる
	/// </summary>
	void OnEnable () {
		// This runs on every enable, not once, so a language change shows the next time the title
		// UI is reactivated.
		SetLocalize();
	}
	
	/// <summary>
	/// ローカライズ
	/// </summary>
	void SetLocalize () {
		if (ApplicationController.language == Const.Language.ARABIC) {
			m_TitleTextObj.SetActive (false);

			m_ARTitleTextObj.SetActive (true);
				
		} else {
			m_TitleTextObj.SetActive (true);

			m_ARTitleTextObj.SetActive (false);

		}

	}
}
