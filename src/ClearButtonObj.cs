/*
 * Handles the two buttons on the clear screen. Four seconds after the object is enabled, it asks
 * ReviewManager for a review prompt, unless a button has been pressed by then. Each button plays a
 * tap sound and a punch-scale tween on its image, then acts when the tween completes. The shared
 * m_OnButton flag blocks repeated taps. It stays set after the title button, but is cleared once
 * the review page has been opened.
 */
using UnityEngine;
using DG.Tweening;
using System.Collections;

public class ClearButtonObj : MonoBehaviour
{
	public GameObject 			m_TitleImageObj;
	public GameObject 			m_ReviewImageObj;

	/// <summary>
	/// Reset on each enable and set by either button. While it is true, the delayed review request
	/// and any further taps are skipped.
	/// </summary>
	bool 						m_OnButton;

	void OnEnable ()
	{
		m_OnButton = false;
		StartCoroutine ("CoDispReview");
	}

	IEnumerator CoDispReview ()
	{
		yield return new WaitForSeconds (4.0f);
		if (!m_OnButton) {
			ReviewManager.Instance.RequestReview ();
		}
	}

	public void OnGoTitleButton ()
	{
		if (m_OnButton) {
			return;
		}

		m_OnButton = true;

		GameObject.FindWithTag ("AudioMixerController").SendMessage ("PlaySystemButtonTapSound");

		m_TitleImageObj.transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.2f, 1, 0.0f).OnComplete(() => {
			// Debug builds go straight to the title. Other builds first show an interstitial, then
			// switch to the title 0.5 seconds later through CoDispTitle.
			if (Debug.isDebugBuild) {
				GameObject.FindWithTag ("UIController").SendMessage ("DispTitle");
			}else{
				GameObject.FindWithTag ("AdController").SendMessage ("ShowMovieInterstitialAds");

				StartCoroutine ("CoDispTitle");
			}
		});
	}

	IEnumerator CoDispTitle ()
	{
		yield return new WaitForSeconds (0.5f);

		GameObject.FindWithTag ("UIController").SendMessage ("DispTitle");
	}

	public void OnReviewButton ()
	{
		if (m_OnButton) {
			return;
		}

		m_OnButton = true;

		GameObject.FindWithTag ("AudioMixerController").SendMessage ("PlaySystemButtonTapSound");

		m_ReviewImageObj.transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.2f, 1, 0.0f).OnComplete(() => {
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.studiowakaba.escapegame.room4");

			// Cleared only on this path, so the review button can be used again and the title
			// button still works afterwards.
			m_OnButton = false;
		});
	}
}
