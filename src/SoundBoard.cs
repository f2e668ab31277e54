/*
 * Volume settings board. Awake shows image titles for Arabic and text titles for other languages.
 * Start loads the shared music and effect volumes from ApplicationController into the two sliders.
 * Each slider change sends the value to the AudioMixerController object and stores it back in
 * ApplicationController. The volumes reach PlayerPrefs only when the board is closed.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class SoundBoard : MonoBehaviour {
	
	public Slider	m_MusicVolumeSlider;
	public Slider	m_EffectVolumeSlider;
	public GameObject	m_CloseImageObj;
	public GameObject	m_BGObj;
	public GameObject	m_MusicTitleTextObj;
	public GameObject	m_SoundTitleTextObj;
	public GameObject	m_ARMusicTitleImageObj;
	public GameObject	m_ARSoundTitleImageObj;
	
	/// <summary>
	/// Set on the first close tap and never cleared, because the board is destroyed when the punch
	/// ends; any later tap is ignored.
	/// </summary>
	private bool	m_OnButton = false;

	/// <summary>
	/// 初期化
	/// </summary>
	void Awake () {
		if (ApplicationController.language == Const.Language.ARABIC) {
			m_MusicTitleTextObj.SetActive( false );
			m_SoundTitleTextObj.SetActive( false );
			m_ARMusicTitleImageObj.SetActive( true );
			m_ARSoundTitleImageObj.SetActive( true );
			
		} else {
			m_MusicTitleTextObj.SetActive( true );
			m_SoundTitleTextObj.SetActive( true );
			m_ARMusicTitleImageObj.SetActive( false );
			m_ARSoundTitleImageObj.SetActive( false );
		}
	}
		
	// Use this for initialization
	void Start () {
		m_MusicVolumeSlider.value	 = ApplicationController.musicVolume;
		m_EffectVolumeSlider.value	 = ApplicationController.effectVolume;
	}
	
	/// <summary>
	/// 音楽の音量スライダーが変更中
	/// </summary>
	public void OnValueChangeMusicSlider (Slider _slider) {
		// An object tagged AudioMixerController must be in the scene, because FindWithTag returns
		// null otherwise and the call then throws.
		GameObject.FindWithTag("AudioMixerController").SendMessage("SetMusicVolume", _slider.value);
		ApplicationController.musicVolume = _slider.value;
	}
	/// <summary>
	/// 音の音量スライダーが変更中
	/// </summary>
	public void OnValueChangeSoundSlider (Slider _slider) {
		GameObject.FindWithTag("AudioMixerController").SendMessage("SetEffectVolume", _slider.value);
		ApplicationController.effectVolume = _slider.value;


	}

	/// <summary>
	/// もどるボタンが押された
	/// </summary>
	public void OnCloseButton () {
		if (m_OnButton == true) {
			return;	
		}
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");
		m_OnButton = true;
		// Punches 0.5 on each axis over 0.2 s with one vibration and no elasticity. Saving and
		// Destroy wait for OnComplete, so they run after the animation.
		m_CloseImageObj.transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.2f, 1, 0).OnComplete(() => {
			// ここから処理開始
			PlayerPrefs.SetFloat(Const.PlayerPrefsKey.MusicVolume, ApplicationController.musicVolume);
			PlayerPrefs.SetFloat(Const.PlayerPrefsKey.EffectVolume, ApplicationController.effectVolume);
			// PlayerPrefsで値の保存を適用
			PlayerPrefs.Save();
			Destroy(gameObject);
		});
	}

}
