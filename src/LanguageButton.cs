/*
 * Plays the tap sound and asks the UIController to show the language board, with no guard against
 * repeat taps.
 */
using UnityEngine;

public class LanguageButton : MonoBehaviour {

	public void OnLanguageButton () {
		// SE
		GameObject.FindWithTag ("AudioMixerController").SendMessage("PlayTapSound");

		GameObject.FindWithTag ("UIController").SendMessage ("DispLanguageBoard");
	}
}
