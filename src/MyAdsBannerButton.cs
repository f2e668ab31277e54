/*
 * Opens a fixed address in the device's external handler via Application.OpenURL.
 */
using UnityEngine;
using DG.Tweening;

public class MyAdsBannerButton : MonoBehaviour {

	public void OnMyAdsBannerButton () {
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.escapegame.room3");
	}
}
