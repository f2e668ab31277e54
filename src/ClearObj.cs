/*
 * On enable, shows the Arabic text object instead of the default text object when the current
 * language is Arabic, and the reverse otherwise.
 */
using UnityEngine;

public class ClearObj : MonoBehaviour
{
	public GameObject 			m_TextObj;
	public GameObject 			m_ARTextObj;

	void OnEnable ()
	{
		if (ApplicationController.language == Const.Language.ARABIC) {
			m_TextObj.SetActive (false);
			m_ARTextObj.SetActive (true);
		}else{
			m_TextObj.SetActive (true);
			m_ARTextObj.SetActive (false);
		}
	}
}
