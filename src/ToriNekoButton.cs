/*
 * Sends m_ButtonNo to the parent as "OnToriNekoButton"; the parent holds the logic.
 */
using UnityEngine;

public class ToriNekoButton : MonoBehaviour {

	public	int							m_ButtonNo;

	public void OnToriNekoButton () {
		gameObject.transform.parent.SendMessage ("OnToriNekoButton", m_ButtonNo);
	}
}
