/*
 * Lets a selected key item unlock something. When tapped with item m_ItemKeyNo selected, it plays
 * an unlock sound, sets event m_UnlockEventNo on, saves the event state, removes the item, and
 * tells the object with the chosen wall tag to show screen m_UnlockScreenNo. With any other item
 * state, it only plays a locked sound.
 */
using UnityEngine;

public class UseKeyButton : MonoBehaviour
{
	public enum PanelWallTag {
		PanelWall1,
		PanelWall2,
		PanelWall3,
		PanelWall4,
	}

	public int				m_ItemKeyNo;
	public int				m_UnlockEventNo;
	public PanelWallTag		m_TagName;
	public int				m_UnlockScreenNo;

	string					m_PanelWallTag;

	void Start ()
	{
		// Converts the inspector enum into the tag string that OnUseKeyButton passes to
		// FindWithTag. Each string matches its enum member's name.
		switch (m_TagName) {
		case PanelWallTag.PanelWall1:
			m_PanelWallTag = "PanelWall1";
			break;
		case PanelWallTag.PanelWall2:
			m_PanelWallTag = "PanelWall2";
			break;
		case PanelWallTag.PanelWall3:
			m_PanelWallTag = "PanelWall3";
			break;
		case PanelWallTag.PanelWall4:
			m_PanelWallTag = "PanelWall4";
			break;
		}
	}

	public void OnUseKeyButton ()
	{
		if (ApplicationController.itemInfo[m_ItemKeyNo] == Const.ItemInfo.SELECT_ITEM) {
			GameObject.FindWithTag ("AudioMixerController").SendMessage ("PlayUnlockKeySound");

			// The event is set before SaveEventInfo, so the saved state includes the unlock. The
			// item is deleted only after that.
			ApplicationController.eventInfo[m_UnlockEventNo] = Const.EventInfo.ON;
			GameObject.FindWithTag ("GameController").SendMessage ("SaveEventInfo");
			GameObject.FindWithTag ("GameController").SendMessage ("DeleteItem", m_ItemKeyNo);

			GameObject.FindWithTag (m_PanelWallTag).SendMessage ("OnScreenButton", m_UnlockScreenNo);
		}else{
			GameObject.FindWithTag ("AudioMixerController").SendMessage ("PlayLockKeySound");
		}
	}
}
