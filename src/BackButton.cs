/*
 * Back button on a panel wall: Start turns m_TagName into a tag string and caches both images, and
 * a click sends "OnScreenButton" with a screen number to the object carrying that tag. With
 * m_UseEvent set, the event flag chooses between m_ScreenNo and m_EventScreenNo.
 */
using UnityEngine;
using UnityEngine.UI;

public class BackButton : MonoBehaviour {

	public 	bool						m_UseEvent;

	public	PanelWallTag				m_TagName;		// パネルタグ
	public 	int							m_ScreenNo;

	public	int							m_EventNo;
	public	int							m_EventScreenNo;

	private string						m_PanelWallTag;
	private Image						m_BackButtonBGImage;
	private Image						m_BackImage;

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
		m_BackButtonBGImage = gameObject.GetComponent<Image> ();
		m_BackImage = gameObject.transform.FindChild("Image").GetComponent<Image>();
	}

	/// <summary>
	/// 戻るボタンのクリック処理
	/// </summary>
	public void OnBackButton () {
		if (m_UseEvent) {
			// While the event is OFF the normal target is used; any other value takes
			// m_EventScreenNo.
			if (ApplicationController.eventInfo [m_EventNo] == Const.EventInfo.OFF) {
				BackScreen ();
			} else {
				// イベント発生済みの処理
				if (m_EventScreenNo != 0) {
					GameObject.FindWithTag (m_PanelWallTag).SendMessage ("OnScreenButton", m_EventScreenNo);
				}
			}
		} else {
			BackScreen ();
		}
	}

	private void BackScreen () {
		// 0 means no back target, so nothing is sent.
		if (m_ScreenNo != 0) {
			GameObject.FindWithTag (m_PanelWallTag).SendMessage ("OnScreenButton", m_ScreenNo);
		}
	}

	/// <summary>
	/// ボタンの非表示
	/// </summary>
	private void HideButton() {
		// Private, so reached only through SendMessage; hides both images while the object stays
		// active.
		m_BackButtonBGImage.enabled = false;
		m_BackImage.enabled = false;
	}

	/// <summary>
	/// ボタンの表示
	/// </summary>
	private void UnHideButton() {
		m_BackButtonBGImage.enabled = true;
		m_BackImage.enabled = true;
	}
}
