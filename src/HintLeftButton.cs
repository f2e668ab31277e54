using UnityEngine;

public class HintLeftButton : MonoBehaviour {

	public void OnHintLeftButton () {
		GameObject gameobj = gameObject.transform.parent.gameObject;
		gameobj.SendMessage ("OnLeftButton");
	}
}
