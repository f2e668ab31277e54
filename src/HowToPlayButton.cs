/*
 * Opens the how-to-play board after the tap sound and a 0.2 s punch of the button; m_OnButton
 * drops further taps until the punch finishes.
 */
using UnityEngine;
using DG.Tweening;

public class HowToPlayButton : MonoBehaviour {

	private	bool						m_OnButton = false;

	public void OnHowToPlayButton () {
		if (m_OnButton) {
			return;
		}
		
		m_OnButton = true;
		 
		// SE
		GameObject.FindWithTag ("AudioMixerController").SendMessage("PlayTapSound");

		// アニメーション
		gameObject.transform.DOPunchScale(new Vector3(0.2f, 0.2f, 0.2f), 0.2f, 1, 0)
			.OnComplete(delegate() {
				GameObject.FindWithTag ("UIController").SendMessage ("DispHowToPlayBoard");
				m_OnButton = false;
			});
	}
}
