/*
 * On enable it shows the on or off image matching ApplicationController.soundOn, and a click opens
 * the sound board. MusicButton calls SetButtonImage here by tag after each toggle, keeping both
 * images in step.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuMusicButton : MonoBehaviour {

	// デフォルト画像を割り当てるための変数を定義

	public	GameObject					m_OnImageObj;
	public	GameObject					m_OffImageObj;

	private	bool						m_OnButton = false;

	void OnEnable () {
		SetButtonImage();
	}

	private	void SetButtonImage () {
		// Any value other than SOUND_ON shows the off image.
		if (ApplicationController.soundOn == Const.Sound.SOUND_ON) {
			m_OnImageObj.SetActive (true);
			m_OffImageObj.SetActive (false);
		} else {
			m_OnImageObj.SetActive (false);
			m_OffImageObj.SetActive (true);
		}
	}

	/// <summary>
	/// 音楽ボタンのクリック処理
	/// </summary>
	public void OnMusicButton () {
		if (m_OnButton) {
			return;
		}

		// SE
		GameObject.FindWithTag ("AudioMixerController").SendMessage("PlaySystemButtonTapSound");

		m_OnButton = true;

		GameObject.FindWithTag ("UIController").SendMessage ("DispSoundBoard");

		m_OnButton = false;
	}
}
