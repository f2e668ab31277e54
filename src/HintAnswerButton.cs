/*
 * Forwards a click to the parent as "OnAnswerButton"; the parent holds the logic.
 */
using UnityEngine;

public class HintAnswerButton : MonoBehaviour {

	public void OnHintAnswerButton () {
		gameObject.transform.parent.SendMessage ("OnAnswerButton");
	}
}
