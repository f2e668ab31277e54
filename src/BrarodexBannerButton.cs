/*
 * Opens a fixed developer store page when its button handler is called.
 */
using UnityEngine;

public class BrarodexBannerButton : MonoBehaviour
{
	public void OnBrarodexBannerButton ()
	{
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=STUDIO+BRARODEX");
	}
}
