/*
 * Does for wall panel 4 what PanelWall3 does for panel 3. OnScreenButton clears
 * m_PanelWall4CanvasParent, records the change when ApplicationController.panelWallNo is 4, and
 * instantiates the requested screen at the parent's origin; GameStartInitProc opens 400. Requests
 * for 470, 480 and 490 can be redirected by eventInfo flags. Unknown numbers leave the panel
 * empty.
 */
using UnityEngine;
using UnityEngine.Analytics;

public class PanelWall4 : MonoBehaviour {
  //wall4Prefab格納用の変数
  public RectTransform m_PanelWall4CanvasParent;
  /// <summary>
  /// 471 and 491 are also reached by redirect, and the 460 prefab also serves requests for 480.
  /// </summary>
  public GameObject m_Screen400Prefab;
  public GameObject m_Screen410Prefab;
  public GameObject m_Screen420Prefab;
  public GameObject m_Screen421Prefab;
  public GameObject m_Screen430Prefab;
  public GameObject m_Screen440Prefab;
  public GameObject m_Screen450Prefab;
  public GameObject m_Screen460Prefab;
  public GameObject m_Screen470Prefab;
  public GameObject m_Screen471Prefab;
  public GameObject m_Screen480Prefab;
  public GameObject m_Screen490Prefab;
  public GameObject m_Screen491Prefab;

  void GameStartInitProc()
  {
    // Starts at screen 400 through the same path, so the panel-4 bookkeeping applies.
    OnScreenButton(400);
  }

  void OnScreenButton(int _buttonNo)
  {
    // Destroy is deferred to the end of the frame, so the old screen exists briefly alongside the
    // new one.
    foreach (Transform child in m_PanelWall4CanvasParent.transform) {
      Destroy(child.gameObject);
    }
    //パネルが違う場合更新しない
    if (ApplicationController.panelWallNo == 4) {
      // Example: on panel 4 with nowScreenNo 400, a request for 490 sets beforeScreenNo to 400 and
      // nowScreenNo to 490, then to 491 if SHIKAKE3 is ON.
      ApplicationController.beforeScreenNo = ApplicationController.nowScreenNo;
      ApplicationController.nowScreenNo = _buttonNo;
    }
    switch(_buttonNo)
    {
      case 400:
        // newObj declared here is shared by the later sections because the switch block is a
        // single scope.
        GameObject newObj = Instantiate(m_Screen400Prefab);
        newObj.transform.SetParent(m_PanelWall4CanvasParent, false);
        newObj.transform.localPosition = new Vector3(0f, 0f, 0f);
        break;

      case 410:
        newObj = Instantiate(m_Screen410Prefab);
        newObj.transform.SetParent(m_PanelWall4CanvasParent, false);
        newObj.transform.localPosition = new Vector3(0f, 0f, 0f);
        break;

      case 420:
        newObj = Instantiate(m_Screen420Prefab);
        newObj.transform.SetParent(m_PanelWall4CanvasParent, false);
        newObj.transform.localPosition = new Vector3(0f, 0f, 0f);
        break;

      case 421:
        newObj = Instantiate(m_Screen421Prefab);
        newObj.transform.SetParent(m_PanelWall4CanvasParent, false);
        newObj.transform.localPosition = new Vector3(0f, 0f, 0f);
        break;

      case 430:
        newObj = Instantiate(m_Screen430Prefab);
        newObj.transform.SetParent(m_PanelWall4CanvasParent, false);
        newObj.transform.localPosition = new Vector3(0f, 0f, 0f);
        break;

      case 440:
        newObj = Instantiate(m_Screen440Prefab);
        newObj.transform.SetParent(m_PanelWall4CanvasParent, false);
        newObj.transform.localPosition = new Vector3(0f, 0f, 0f);
        break;

      case 450:
        newObj = Instantiate(m_Screen450Prefab);
        newObj.transform.SetParent(m_PanelWall4CanvasParent, false);
        newObj.transform.localPosition = new Vector3(0f, 0f, 0f);
        break;

      case 460:
        newObj = Instantiate(m_Screen460Prefab);
        newObj.transform.SetParent(m_PanelWall4CanvasParent, false);
        newObj.transform.localPosition = new Vector3(0f, 0f, 0f);
        break;

      case 470:
        // SHIKAKE2 OFF shows 470; ON shows 471 and overwrites nowScreenNo even when another wall
        // is active.
        if (ApplicationController.eventInfo[Const.Event.SHIKAKE2] == Const.EventInfo.OFF) {
          newObj = Instantiate(m_Screen470Prefab);
        } else {
          ApplicationController.nowScreenNo = 471;
          newObj = Instantiate(m_Screen471Prefab);
        }
        newObj.transform.SetParent(m_PanelWall4CanvasParent, false);
        newObj.transform.localPosition = new Vector3(0f, 0f, 0f);
        break;

      case 471:
        newObj = Instantiate(m_Screen471Prefab);
        newObj.transform.SetParent(m_PanelWall4CanvasParent, false);
        newObj.transform.localPosition = new Vector3(0f, 0f, 0f);
        break;

      case 480:
        // Reversed test: while SHIKAKE20 is OFF, a request for 480 falls back to screen 460 and
        // nowScreenNo becomes 460. The next change therefore records 460 in beforeScreenNo, not
        // 480.
        if (ApplicationController.eventInfo[Const.Event.SHIKAKE20] == Const.EventInfo.OFF) {
          ApplicationController.nowScreenNo = 460;
          newObj = Instantiate(m_Screen460Prefab);
        } else {
          newObj = Instantiate(m_Screen480Prefab);
        }
        newObj.transform.SetParent(m_PanelWall4CanvasParent, false);
        newObj.transform.localPosition = new Vector3(0f, 0f, 0f);
        break;

      case 490:
        // SHIKAKE3 OFF gives 490; ON gives 491.
        if (ApplicationController.eventInfo[Const.Event.SHIKAKE3] == Const.EventInfo.OFF) {
          newObj = Instantiate(m_Screen490Prefab);
        } else {
          ApplicationController.nowScreenNo = 491;
          newObj = Instantiate(m_Screen491Prefab);
        }
        newObj.transform.SetParent(m_PanelWall4CanvasParent, false);
        newObj.transform.localPosition = new Vector3(0f, 0f, 0f);
        break;

      case 491:
        newObj = Instantiate(m_Screen491Prefab);
        newObj.transform.SetParent(m_PanelWall4CanvasParent, false);
        newObj.transform.localPosition = new Vector3(0f, 0f, 0f);
        break;
    }

  }
}
