/*
 * Forwards a click to the parent as "OnLeftButton"; the parent holds the logic.
 */
using UnityEngine;

public class HintLeftButton : MonoBehaviour {

	public void OnHintLeftButton () {
		gameObject.transform.parent.SendMessage ("OnLeftButton");
	}
}
