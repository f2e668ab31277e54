using UnityEngine;
using UnityEngine.UI;

public class RightButton : MonoBehaviour {

	private	Image						m_RightImage;

	// Use this for initialization
	void Start () {
		// The button needs a child named "Image". Hiding that image leaves the button itself
		// active.
		m_RightImage = gameObject.transform.FindChild("Image").GetComponent<Image>();
	}

	/// <summary>
	/// 右移動ボタンのクリック処理
	/// </summary>
	public void OnRightButton () {
		// The game controller decides what moving right means.
		GameObject.FindWithTag ("GameController").SendMessage ("RightButtonProc");
	}

	/// <summary>
	/// ボタンの非表示
	/// </summary>
	private void HideButton() {
		m_RightImage.enabled = false;
	}

	/// <summary>
	/// ボタンの表示
	/// </summary>
	private void UnHideButton() {
		m_RightImage.enabled = true;
	}
}
