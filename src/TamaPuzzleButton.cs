/*
 * Sends m_ButtonNo to m_SendObj as "OnPuzzleButton"; that object holds the logic.
 */
using UnityEngine;

public class TamaPuzzleButton : MonoBehaviour {

	public	int							m_ButtonNo;
	public	GameObject					m_SendObj;

	public void OnPuzzleButton () {
		m_SendObj.SendMessage ("OnPuzzleButton", m_ButtonNo);
	}
}
