using UnityEngine;

public class ToriNekoButton : MonoBehaviour {

	public	int							m_ButtonNo;

	public void OnToriNekoButton () {
		GameObject gameobj = gameObject.transform.parent.gameObject;
		gameobj.SendMessage ("OnToriNekoButton", m_ButtonNo);
	}
}
