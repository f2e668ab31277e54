/*
 * Each time a page is enabled it shows the Arabic content object and hides the other, or does the
 * reverse for any other language.
 */
using UnityEngine;

public class HowToPlayPage : MonoBehaviour {
	public	GameObject		m_LocalizeObj;
	public	GameObject		m_LocalizeARObj;

	protected virtual void OnEnable()
	{
		if (ApplicationController.language == Const.Language.ARABIC)
		{
			m_LocalizeObj.SetActive (false);
			m_LocalizeARObj.SetActive (true);
		}
		else
		{
			m_LocalizeObj.SetActive (true);
			m_LocalizeARObj.SetActive (false);
		}
	}
}
