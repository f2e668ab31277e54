/*
 * Shows an error notice with a close button. On Awake it enables either the two Arabic images or
 * the two default texts, depending on the language. The close button plays a tap sound, punches
 * its scale, and destroys the whole board when the tween ends.
 */
using UnityEngine;
using DG.Tweening;

public class ErrorMovieAdBoard : MonoBehaviour
{
	public GameObject 				m_CloseButtonObj;

	public GameObject 				m_Text1Obj;
	public GameObject 				m_Text2Obj;
	public GameObject 				m_ARTextImage1Obj;
	public GameObject 				m_ARTextImage2Obj;

	public GameObject 				m_BGObj;

	/// <summary>
	/// Blocks further taps during the close tween. It is never reset, because the board is
	/// destroyed when the tween ends.
	/// </summary>
	bool							m_OnButton;

	void Awake ()
	{
		if (ApplicationController.language == Const.Language.ARABIC) {
			m_Text1Obj.SetActive (false);
			m_Text2Obj.SetActive (false);
			m_ARTextImage1Obj.SetActive (true);
			m_ARTextImage2Obj.SetActive (true);
		}else{
			m_Text1Obj.SetActive (true);
			m_Text2Obj.SetActive (true);
			m_ARTextImage1Obj.SetActive (false);
			m_ARTextImage2Obj.SetActive (false);
		}
	}

	public void OnCloseButton ()
	{
		if (m_OnButton) {
			return;
		}

		GameObject.FindWithTag ("AudioMixerController").SendMessage ("PlaySystemButtonTapSound");

		m_OnButton = true;

		m_CloseButtonObj.transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.2f, 1, 0.0f).OnComplete(() => {
			Destroy (gameObject);
		});
	}
}
