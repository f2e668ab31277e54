using UnityEngine;
using UnityEngine.UI;

public class LeftButton : MonoBehaviour {

	private	Image						m_LeftImage;

	// Use this for initialization
	void Start () {
		// The button needs a child named "Image". Hiding that image leaves the button itself
		// active.
		m_LeftImage = gameObject.transform.FindChild("Image").GetComponent<Image>();
	}

	/// <summary>
	/// 左移動ボタンのクリック処理
	/// </summary>
	public void OnLeftButton () {
		// The game controller decides what moving left means.
		GameObject.FindWithTag ("GameController").SendMessage ("LeftButtonProc");
	}

	/// <summary>
	/// ボタンの非表示
	/// </summary>
	private void HideButton() {
		m_LeftImage.enabled = false;
	}

	/// <summary>
	/// ボタンの表示
	/// </summary>
	private void UnHideButton() {
		m_LeftImage.enabled = true;
	}
}
