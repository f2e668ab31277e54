/*
 * Plays the system tap sound, punches m_HintImageObj, then opens the hint board in debug builds or
 * the watch-ads board otherwise.
 */
using UnityEngine;
using DG.Tweening;

public class HintButton : MonoBehaviour {

	public	GameObject					m_HintImageObj;

	private	bool						m_OnButton = false;

	public void OnHintButton () {
		if (m_OnButton) {
			return;
		}

		// SE
		GameObject.FindWithTag ("AudioMixerController").SendMessage("PlaySystemButtonTapSound");
		
		// Cleared in the tween callback, so taps are ignored during the 0.2 s punch.
		m_OnButton = true;

		// アニメーション
		m_HintImageObj.transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.2f, 1, 0)
			.OnComplete(delegate() {
				if (Debug.isDebugBuild) {
					GameObject.FindWithTag ("UIController").SendMessage ("DispHintBoard");
				} else {
					GameObject.FindWithTag ("UIController").SendMessage ("DispWatchAdsBoard");
				}
				m_OnButton = false;
			});
	}
}
