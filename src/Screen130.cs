/*
 * On Start, sends FrameInHanabiCamera to the EffectController object. On back, it sends
 * FrameOutHanabiCamera and then OnScreenButton with m_ScreenNo to the wall whose tag m_TagName
 * selects.
 */
using UnityEngine;

public class Screen130 : MonoBehaviour
{
  /* === 列挙 === */
	public enum PanelWallTag {
		PanelWall1, PanelWall2, PanelWall3, PanelWall4
	};
  
  /* === 変数 === */
  public PanelWallTag m_TagName;
  public int m_ScreenNo;
  private string m_PanelWallTag;

  // Start is called before the first frame update
  void Start()
  {
    // The enum becomes the tag string here, and OnBackButton uses m_PanelWallTag, so it depends on
    // Start having already run.
    switch(m_TagName)
    {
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
    GameObject.FindWithTag("EffectController").SendMessage("FrameInHanabiCamera");

    // The sound plays only while SHIKAKE15 is ON and DOOR is still OFF.
    if (ApplicationController.eventInfo[Const.Event.SHIKAKE15] == Const.EventInfo.ON 
      && ApplicationController.eventInfo[Const.Event.DOOR] == Const.EventInfo.OFF)
    {
      GameObject.FindWithTag("AudioMixerController").SendMessage("PlayHanabiSound");
    }
  }

  public void OnBackButton()
  {
    GameObject.FindWithTag("EffectController").SendMessage("FrameOutHanabiCamera");
    GameObject.FindWithTag(m_PanelWallTag).SendMessage("OnScreenButton", m_ScreenNo);
  }

}
