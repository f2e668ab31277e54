/*
 * Moves a panel wall to screen m_ScreenNo: Start turns m_TagName into a tag string and caches the
 * child image, and a click sends "OnScreenButton" to the object with that tag. HideButton and
 * UnHideButton are private and reached through SendMessage.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScreenLeftButton : MonoBehaviour {

	public	PanelWallTag				m_TagName;		// パネルタグ
	public 	int							m_ScreenNo;

	private string						m_PanelWallTag;
	private Image						m_LeftImage;

	// タグ
	public enum PanelWallTag : int {
		PanelWall1 = 0,
		PanelWall2,
		PanelWall3,
		PanelWall4
	}

	// Use this for initialization
	void Start () {
		// Start must run before any click, since only it fills in m_PanelWallTag.
		switch (m_TagName) {
		case (PanelWallTag.PanelWall1):
			m_PanelWallTag = "PanelWall1";
			break;
		case (PanelWallTag.PanelWall2):
			m_PanelWallTag = "PanelWall2";
			break;
		case (PanelWallTag.PanelWall3):
			m_PanelWallTag = "PanelWall3";
			break;
		case (PanelWallTag.PanelWall4):
			m_PanelWallTag = "PanelWall4";
			break;
		}
		m_LeftImage = gameObject.transform.FindChild("Image").GetComponent<Image>();
	}

	/// <summary>
	/// 左移動ボタンのクリック処理
	/// </summary>
	public void OnLeftButton () {
		// m_ScreenNo is sent as is, 0 included.
		GameObject.FindWithTag (m_PanelWallTag).SendMessage ("OnScreenButton", m_ScreenNo);
	}

	/// <summary>
	/// ボタンの非表示
	/// </summary>
	private void HideButton() {
		// Only the child image is disabled; the object stays active.
		m_LeftImage.enabled = false;
	}

	/// <summary>
	/// ボタンの表示
	/// </summary>
	private void UnHideButton() {
		m_LeftImage.enabled = true;
	}
}
