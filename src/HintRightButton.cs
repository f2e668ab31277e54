/*
 * While enabled, the child image slides from x -10 to 10 over 0.5 s on an endless loop; a click is
 * forwarded to the parent as "OnRightButton".
 */
using UnityEngine;
using DG.Tweening;

public class HintRightButton : MonoBehaviour {

	Tweener tween;

	void OnEnable () {
		GameObject rightImgObj = gameObject.transform.FindChild ("RightImageObj/Image").gameObject;
		rightImgObj.transform.localPosition = new Vector3 (-10f, 0f, 0f);
		tween = rightImgObj.transform.DOLocalMoveX (10f, 0.5f).SetLoops (-1);
	}
	
	void OnDisable () {
		// Stops the endless tween; OnEnable resets the position and starts a fresh one.
		tween.Kill ();
	}

	public void OnHintRightButton () {
		gameObject.transform.parent.SendMessage ("OnRightButton");
	}
}
