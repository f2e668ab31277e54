using UnityEngine;

public class HintAnswerButton : MonoBehaviour {

	public void OnHintAnswerButton () {
		GameObject gameobj = gameObject.transform.parent.gameObject;
		gameobj.SendMessage ("OnAnserButton");
	}
}
