/*
 * Plays the system tap sound and asks the UIController to open the menu board.
 */
using UnityEngine;

public class MenuButton : MonoBehaviour {

	private	bool						m_OnButton = false;

	public void OnMenuButton () {
		if (m_OnButton) {
			return;
		}

		// SE
		GameObject.FindWithTag ("AudioMixerController").SendMessage("PlaySystemButtonTapSound");

		// SendMessage runs the receiver before returning, so the flag is set and cleared within
		// this one call.
		m_OnButton = true;

		GameObject.FindWithTag ("UIController").SendMessage ("DispMenuBoard");

		m_OnButton = false;
	}
}
