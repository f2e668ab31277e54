/*
 * Sound toggle: flips ApplicationController.soundOn, mutes or unmutes the master mixer, refreshes
 * its own image and the menu's, and stores the choice under the SoundOn key.
 */
using UnityEngine;
using UnityEngine.UI;

public class MusicButton : MonoBehaviour {

	// デフォルト画像を割り当てるための変数を定義

	public	GameObject					m_OnImageObj;
	public	GameObject					m_OffImageObj;

	private	bool						m_OnButton = false;

	void OnEnable () {
		SetButtonImage();
	}

	private	void SetButtonImage () {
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
		m_OnButton = true;

		// SOUND_ON becomes SOUND_OFF and any other value becomes SOUND_ON.
		if (ApplicationController.soundOn == Const.Sound.SOUND_ON) {
			ApplicationController.soundOn = Const.Sound.SOUND_OFF;
			GameObject.FindWithTag ("AudioMixerController").SendMessage ("MuteSoundVolume");
		} else {
			ApplicationController.soundOn = Const.Sound.SOUND_ON;
			GameObject.FindWithTag ("AudioMixerController").SendMessage ("UnmuteSoundVolume");
		}
		SetButtonImage ();

		// Saved at once so the setting survives a restart.
		PlayerPrefs.SetInt (Const.PlayerPrefsKey.SoundOn, ApplicationController.soundOn);
		PlayerPrefs.Save ();

		// If no object has the "MenuMusicButton" tag, FindWithTag returns null and this line
		// throws.
		GameObject.FindWithTag ("MenuMusicButton").SendMessage ("SetButtonImage");

		m_OnButton = false;
	}
}
