/*
 * Runs a timed overlay while DispSenkoHanabi's effect plays. Start hides the move and menu
 * buttons, shows the first of four images, and has EffectController spawn the effect. Update then
 * fades out each image in turn at 4, 8 and 12 seconds, with the next image already showing, and
 * fades the last one over 5 seconds from 15. After that, CloseProc hands back to DispHanabi,
 * restores the buttons and destroys the board. The close button reaches the same CloseProc at any
 * time.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class EventSenkoHanabiBoard : MonoBehaviour
{
	public GameObject 			m_TamaImage1Obj;
	public GameObject 			m_TamaImage2Obj;
	public GameObject 			m_TamaImage3Obj;
	public GameObject 			m_TamaImage4Obj;

	public GameObject 			m_BGObj;

	Image						m_TamaImage1;
	private Image						m_TamaImage2;
	private Image						m_TamaImage3;
	Image						m_TamaImage4;

	/// <summary>
	/// Each flag arms one step and is cleared as that step runs, so each fade starts only once, and
	/// the steps chain from 1 to 4.
	/// </summary>
	private bool				m_OnTama1;
	private bool				m_OnTama2;
	private bool				m_OnTama3;
	private bool				m_OnTama4;

	/// <summary>
	/// Seconds since the first Update, compared against absolute thresholds. Example: the fourth
	/// image fades from 15 seconds to about 20, and the board closes then.
	/// </summary>
	float 						m_Timer;

	void Awake ()
	{
	}

	void Start ()
	{
		GameObject[] objMoveButton = GameObject.FindGameObjectsWithTag ("MoveButton");
		for (int i = 0; i < objMoveButton.Length; i++) {
			objMoveButton[i].SendMessage ("HideButton");
		}

		GameObject.FindWithTag ("UIController").SendMessage ("UnDispMenuButton");

		m_TamaImage1Obj.SetActive (true);
		m_TamaImage2Obj.SetActive (false);
		m_TamaImage3Obj.SetActive (false);
		m_TamaImage4Obj.SetActive (false);

		m_OnTama1 = true;

		m_TamaImage1 = m_TamaImage1Obj.GetComponent<Image>();
		m_TamaImage2 = m_TamaImage2Obj.GetComponent<Image>();
		m_TamaImage3 = m_TamaImage3Obj.GetComponent<Image>();
		m_TamaImage4 = m_TamaImage4Obj.GetComponent<Image>();

		GameObject.FindWithTag ("EffectController").SendMessage ("DispSenkoHanabi");
	}

	void Update ()
	{
		m_Timer += Time.deltaTime;

		if (m_OnTama1 && m_Timer >= 4.0f) {
			m_OnTama1 = false;

			// The next image is enabled before the current one fades, so it shows through as the
			// current one's alpha drops to 0 over 1 second.
			m_TamaImage2Obj.SetActive (true);

			DOTween.ToAlpha (() => m_TamaImage1.color, color => m_TamaImage1.color = color, 0.0f, 1.0f).OnComplete(() => {
				m_TamaImage1Obj.SetActive (false);
			});

			m_OnTama2 = true;
		}

		if (m_OnTama2 && m_Timer >= 8.0f) {
			m_OnTama2 = false;

			m_TamaImage3Obj.SetActive (true);

			DOTween.ToAlpha (() => m_TamaImage2.color, color => m_TamaImage2.color = color, 0.0f, 1.0f).OnComplete(() => {
				m_TamaImage2Obj.SetActive (false);
			});

			m_OnTama3 = true;
		}

		if (m_OnTama3 && m_Timer >= 12.0f) {
			m_OnTama3 = false;

			m_TamaImage4Obj.SetActive (true);

			DOTween.ToAlpha (() => m_TamaImage3.color, color => m_TamaImage3.color = color, 0.0f, 1.0f).OnComplete(() => {
				m_TamaImage3Obj.SetActive (false);
			});

			m_OnTama4 = true;
		}

		if (m_OnTama4 && m_Timer >= 15.0f) {
			m_OnTama4 = false;

			DOTween.ToAlpha (() => m_TamaImage4.color, color => m_TamaImage4.color = color, 0.0f, 5.0f).OnComplete(() => {
				CloseProc ();
			});
		}
	}

	public void OnCloseButton ()
	{
		CloseProc ();
	}

	void CloseProc ()
	{
		// Hands the scene back to EffectController's normal fireworks, then restores the buttons
		// that Start hid.
		GameObject.FindWithTag ("EffectController").SendMessage ("DispHanabi");

		GameObject[] objMoveButton = GameObject.FindGameObjectsWithTag ("MoveButton");
		for (int i = 0; i < objMoveButton.Length; i++) {
			objMoveButton[i].SendMessage ("UnHideButton");
		}
		GameObject.FindWithTag ("UIController").SendMessage ("DispMenuButton");

		Destroy (gameObject);
	}
}
