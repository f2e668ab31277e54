/*
 * Runs the in-game menu board. On Awake it picks text or Arabic image labels and hides the save
 * and load buttons. Each button handler leads to the title screen, the how-to-play board or the
 * language board, or simply closes the board. Every handler returns at once if m_OnButton is set
 * and then sets it itself, so only the first tap is acted on before the board destroys itself.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class MenuBoard : MonoBehaviour
{
	public GameObject m_TitleImageObj;
	public GameObject m_CloseImageObj;
	public GameObject m_TitleTextObj;
	public GameObject m_TitleARImageObj;
	public GameObject m_HowToPlayTextObj;
	public GameObject m_HowToPlayARImageObj;
	public GameObject m_LanguageTextObj;
	public GameObject m_LanguageARImageObj;
	public GameObject m_BGObj;
	public GameObject m_SaveButtonObj;
	public GameObject m_LoadButtonObj;

	bool m_OnButton;

	void Awake ()
	{
		if (ApplicationController.language == Const.Language.ARABIC) {
			m_TitleTextObj.SetActive (false);
			m_HowToPlayTextObj.SetActive (false);
			m_LanguageTextObj.SetActive (false);

			m_TitleARImageObj.SetActive (true);
			m_HowToPlayARImageObj.SetActive (true);
			m_LanguageARImageObj.SetActive (true);
		} else {
			m_TitleTextObj.SetActive (true);
			m_HowToPlayTextObj.SetActive (true);
			m_LanguageTextObj.SetActive (true);

			m_TitleARImageObj.SetActive (false);
			m_HowToPlayARImageObj.SetActive (false);
			m_LanguageARImageObj.SetActive (false);
		}

		// Hidden on every open, whatever the language.
		m_SaveButtonObj.SetActive (false);
		m_LoadButtonObj.SetActive (false);
	}

	public void OnGoTitleButton ()
	{
		if (m_OnButton == true) {
			return;
		}

		m_OnButton = true;
		GameObject.FindWithTag ("AudioMixerController").SendMessage ("PlaySystemButtonTapSound");


		m_TitleImageObj.transform.DOPunchScale (new Vector3 (0.5f, 0.5f, 0.5f), 0.2f, 1, 0).OnComplete (() =>
            {
                // Development builds skip the ad and go straight to the title. Other builds
                // request an interstitial through the ad controller, then wait in CoDispTitle.
                if (Debug.isDebugBuild)
                {
                    GameObject.FindWithTag("UIController").SendMessage("DispTitle");
                    Destroy(this.gameObject);
                }
                else
                {
                    GameObject.FindWithTag("AdController").SendMessage("ShowMovieInterstitialAds");

                    // Started by name, so the coroutine method must keep the name CoDispTitle.
                    StartCoroutine("CoDispTitle");
                }
            }
		);
	}

	/// <summary>
	/// Waits half a second of scaled game time before showing the title and destroying the board.
	/// m_OnButton stays set during the wait, so taps are ignored.
	/// </summary>
	IEnumerator CoDispTitle()
	{
		yield return new WaitForSeconds(0.5f);
		GameObject.FindWithTag("UIController").SendMessage("DispTitle");
		Destroy(this.gameObject);
	}

	public void OnHowToPlayButton ()
	{
		if (m_OnButton == true) {
			return;
		}

		GameObject.FindWithTag ("AudioMixerController").SendMessage ("PlaySystemButtonTapSound");
		m_OnButton = true;
		
		GameObject.FindWithTag ("UIController").SendMessage ("DispHowToPlayBoard");
		Destroy (this.gameObject);
	}

	public void OnLanguageButton ()
	{
		if (m_OnButton == true) {
			return;
		}

		GameObject.FindWithTag ("AudioMixerController").SendMessage ("PlaySystemButtonTapSound");

		m_OnButton = true;
		GameObject.FindWithTag ("UIController").SendMessage ("DispLanguageBoard");
		Destroy (this.gameObject);
	}

	public void OnCloseButton ()
	{
		if (m_OnButton == true) {
			return;
		}

		GameObject.FindWithTag ("AudioMixerController").SendMessage ("PlaySystemButtonTapSound");

		m_OnButton = true;
		m_CloseImageObj.transform.DOPunchScale (new Vector3 (0.5f, 0.5f, 0.5f), 0.2f, 1, 0).OnComplete (() =>
            {
                Destroy(this.gameObject);
            }
		);
	}

	/// <summary>
	/// Private with no caller in this class; Unity's SendMessage can reach it by name.
	/// </summary>
	void DestroyBoard ()
	{
		Destroy (this.gameObject);
	}
}
