/*
 * Sound service for the game: other components find it by the "AudioMixerController" tag and call
 * its private methods by name with SendMessage, which also reaches private members, so these
 * method names are the real interface. Volume methods write exposed parameters on m_MasterMixer.
 * Each Play method swaps the clip on the one shared m_AudioSource and restarts it, so a new effect
 * cuts off one still playing.
 */
using UnityEngine;

public class AudioMixerController : MonoBehaviour {

	/// <summary>
	/// The exposed parameter names used below must match those on the mixer asset; otherwise
	/// SetFloat returns false and nothing changes.
	/// </summary>
	public	UnityEngine.Audio.AudioMixer	m_MasterMixer;
	public	AudioSource						m_AudioSource;
	public	AudioClip						m_TapSound;
	public	AudioClip						m_TapSystemButtonSound;
	public	AudioClip						m_GetItemSound;
	public	AudioClip						m_ButtonTapSound;
	public	AudioClip						m_UnlockKeySound;
	public	AudioClip						m_LockKeySound;
	public	AudioClip						m_BookTurnPageSound;
	public	AudioClip						m_OpenMemoSound;
	public	AudioClip						m_OpenShikakeSound;
	public	AudioClip						m_OpenDoorSound;
	public	AudioClip						m_OpenWallSound;
	public	AudioClip						m_LockSound;
	public	AudioClip						m_TabletSound;
	public	AudioClip						m_ShurikenSound;
	public	AudioClip						m_HusumaSound;
	public	AudioClip						m_LightSwitchSound;
	public	AudioClip						m_HanabiSound;
	public	AudioClip						m_FurinSound;

	private void MuteSoundVolume () {
		// -80 is the bottom of the range the volume setters map to, so muting equals a slider at
		// 0.
		m_MasterMixer.SetFloat ("masterVol", -80.0f);
	}

	private void UnmuteSoundVolume () {
		// ClearFloat hands the parameter back to the mixer's snapshot value instead of forcing 0,
		// so unmuting restores the snapshot level.
		m_MasterMixer.ClearFloat ("masterVol");
	}

	private void SetMusicVolume (float _volume) {
		// Mathf.Lerp clamps _volume to 0..1: 0 gives -80, 0.5 gives -40, 1 gives 0, and 1.5 still
		// gives 0.
		m_MasterMixer.SetFloat ("MusicVolume", Mathf.Lerp (-80f, 0f, _volume));
	}

	private void SetEffectVolume (float _volume) {
		m_MasterMixer.SetFloat ("EffectVolume", Mathf.Lerp (-80f, 0f, _volume));
	}

	private void SetMusicVolumeValue (float _value) {
		// Same mapping under another name: 0.25 gives -60.
		m_MasterMixer.SetFloat ("MusicVolume", Mathf.Lerp (-80f, 0f, _value));
	}

	private void SetEffectVolumeValue (float _value) {
		m_MasterMixer.SetFloat ("EffectVolume", Mathf.Lerp (-80f, 0f, _value));
	}

	private void PlayTapSound () {
		m_AudioSource.clip = m_TapSound;
		m_AudioSource.Play ();
	}

	private void PlaySystemButtonTapSound () {
		m_AudioSource.clip = m_TapSystemButtonSound;
		m_AudioSource.Play ();
	}

	private void PlayGetItemSound () {
		m_AudioSource.clip = m_GetItemSound;
		m_AudioSource.Play ();
	}

	private void PlayButtonTapSound () {
		m_AudioSource.clip = m_ButtonTapSound;
		m_AudioSource.Play ();
	}

	private void PlayUnlockKeySound () {
		m_AudioSource.clip = m_UnlockKeySound;
		m_AudioSource.Play ();
	}

	private void PlayLockKeySound () {
		m_AudioSource.clip = m_LockKeySound;
		m_AudioSource.Play ();
	}

	private void PlayBookTurnPageSound () {
		m_AudioSource.clip = m_BookTurnPageSound;
		m_AudioSource.Play ();
	}

	private void PlayOpenMemoSound () {
		m_AudioSource.clip = m_OpenMemoSound;
		m_AudioSource.Play ();
	}

	private void PlayOpenShikakeSound () {
		m_AudioSource.clip = m_OpenShikakeSound;
		m_AudioSource.Play ();
	}

	private void PlayOpenDoorSound () {
		m_AudioSource.clip = m_OpenDoorSound;
		m_AudioSource.Play ();
	}

	private void PlayOpenWallSound () {
		m_AudioSource.clip = m_OpenWallSound;
		m_AudioSource.Play ();
	}

	private void PlayLockSound () {
		m_AudioSource.clip = m_LockSound;
		m_AudioSource.Play ();
	}

	private void PlayTabletSound () {
		m_AudioSource.clip = m_TabletSound;
		m_AudioSource.Play ();
	}

	private void PlayShurikenSound () {
		m_AudioSource.clip = m_ShurikenSound;
		m_AudioSource.Play ();
	}

	private void PlayHusumaSound () {
		m_AudioSource.clip = m_HusumaSound;
		m_AudioSource.Play ();
	}

	private void PlayLightSwitchSound () {
		m_AudioSource.clip = m_LightSwitchSound;
		m_AudioSource.Play ();
	}

	private void PlayHanabiSound () {
		m_AudioSource.clip = m_HanabiSound;
		m_AudioSource.Play ();
	}

	private void PlayFurinSound () {
		m_AudioSource.clip = m_FurinSound;
		m_AudioSource.Play ();
	}
}
