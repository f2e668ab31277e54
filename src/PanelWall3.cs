/*
 * Swaps the single screen shown on wall panel 3: each OnScreenButton call destroys every child of
 * m_PanelWall3CanvasParent and instantiates one screen prefab chosen by number, and
 * GameStartInitProc opens screen 300 through the same path. When ApplicationController.panelWallNo
 * is 3, the old nowScreenNo moves into beforeScreenNo and the requested number is recorded.
 * Several numbers are redirected to a sibling screen by ApplicationController.eventInfo flags, and
 * nowScreenNo is then overwritten with the screen actually shown. Screens 325, 390 and 391 also
 * message other tagged controllers.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

public class PanelWall3 : MonoBehaviour {
  //wall3Prefab格納用の変数
  public RectTransform m_PanelWall3CanvasParent;
  /// <summary>
  /// One prefab per screen number. 312, 321, 332, 341, 342, 352, 366 and 367 can also be reached by
  /// redirection from another case.
  /// </summary>
  public GameObject m_Screen300Prefab;
  public GameObject m_Screen310Prefab;
  public GameObject m_Screen311Prefab;
  public GameObject m_Screen312Prefab;
  public GameObject m_Screen315Prefab;
  public GameObject m_Screen320Prefab;
  public GameObject m_Screen321Prefab;
  public GameObject m_Screen325Prefab;
  public GameObject m_Screen331Prefab;
  public GameObject m_Screen332Prefab;
  public GameObject m_Screen340Prefab;
  public GameObject m_Screen341Prefab;
  public GameObject m_Screen342Prefab;
  public GameObject m_Screen351Prefab;
  public GameObject m_Screen352Prefab;
  public GameObject m_Screen360Prefab;
  public GameObject m_Screen361Prefab;
  public GameObject m_Screen365Prefab;
  public GameObject m_Screen366Prefab;
  public GameObject m_Screen367Prefab;
  public GameObject m_Screen368Prefab;
  public GameObject m_Screen370Prefab;
  public GameObject m_Screen371Prefab;
  public GameObject m_Screen372Prefab;
  public GameObject m_Screen373Prefab;
  public GameObject m_Screen390Prefab;
  public GameObject m_Screen391Prefab;

  /// <summary>
  /// Goes through OnScreenButton, so the first screen gets the same panelWallNo bookkeeping as
  /// later ones.
  /// </summary>
  void GameStartInitProc()
  {
    OnScreenButton(300);
  }

  /// <summary>
  /// Unity's Destroy takes effect at the end of the frame, so the old children still exist while
  /// the new screen is added. A number with no case, for example 330, leaves the panel empty after
  /// the old children are destroyed, yet nowScreenNo still becomes 330 on panel 3.
  /// </summary>
  void OnScreenButton(int _buttonNo)
  {
    foreach(Transform child in m_PanelWall3CanvasParent.transform) {
      Destroy(child.gameObject);
    }
    //パネルが違う場合更新しない
    if (ApplicationController.panelWallNo == 3) {
      // Example: if nowScreenNo is 310 and 320 is requested, beforeScreenNo becomes 310 and
      // nowScreenNo becomes 320. It becomes 321 later in the switch if SHIKAKE7 is ON.
      ApplicationController.beforeScreenNo = ApplicationController.nowScreenNo;
      ApplicationController.nowScreenNo = _buttonNo;
    }
    switch(_buttonNo)
    {
      case 300:
        // newObj is declared in this first section, but the switch block is one scope, so later
        // sections assign it without redeclaring it. SetParent with false keeps the prefab's local
        // transform, and localPosition is then zeroed to place the screen at the parent's origin.
        GameObject newObj = Instantiate(m_Screen300Prefab);
        newObj.transform.SetParent(m_PanelWall3CanvasParent, false);
        newObj.transform.localPosition = new Vector3(0f, 0f, 0f);
        break;

      case 310:
        newObj = Instantiate(m_Screen310Prefab);
        newObj.transform.SetParent(m_PanelWall3CanvasParent, false);
        newObj.transform.localPosition = new Vector3(0f, 0f, 0f);
        break;

      case 311:
        // SHIKAKE4 OFF shows 311 and ON shows 312. The redirect assigns nowScreenNo outside the
        // panelWallNo check above, so it changes whichever wall is active.
        if (ApplicationController.eventInfo[Const.Event.SHIKAKE4] == Const.EventInfo.OFF) {
          newObj = Instantiate(m_Screen311Prefab);
        } else {
          ApplicationController.nowScreenNo = 312;
          newObj = Instantiate(m_Screen312Prefab);
        }
        newObj.transform.SetParent(m_PanelWall3CanvasParent, false);
        newObj.transform.localPosition = new Vector3(0f, 0f, 0f);
        break;

      case 312:
        newObj = Instantiate(m_Screen312Prefab);
        newObj.transform.SetParent(m_PanelWall3CanvasParent, false);
        newObj.transform.localPosition = new Vector3(0f, 0f, 0f);
        break;

      case 315:
        newObj = Instantiate(m_Screen315Prefab);
        newObj.transform.SetParent(m_PanelWall3CanvasParent, false);
        newObj.transform.localPosition = new Vector3(0f, 0f, 0f);
        break;

      case 320:
        // Same pattern as 311: with SHIKAKE7 ON, a request for 320 shows 321.
        if (ApplicationController.eventInfo[Const.Event.SHIKAKE7] == Const.EventInfo.OFF) {
          newObj = Instantiate(m_Screen320Prefab);
        } else {
          ApplicationController.nowScreenNo = 321;
          newObj = Instantiate(m_Screen321Prefab);
        }
        newObj.transform.SetParent(m_PanelWall3CanvasParent, false);
        newObj.transform.localPosition = new Vector3(0f, 0f, 0f);
        break;

      case 321:
        newObj = Instantiate(m_Screen321Prefab);
        newObj.transform.SetParent(m_PanelWall3CanvasParent, false);
        newObj.transform.localPosition = new Vector3(0f, 0f, 0f);
        break;

      case 325:
        newObj = Instantiate(m_Screen325Prefab);
        newObj.transform.SetParent(m_PanelWall3CanvasParent, false);
        newObj.transform.localPosition = new Vector3(0f, 0f, 0f);
        // The hint flag is raised and saved only on the first visit; later visits find it ON and
        // skip the save.
        if (ApplicationController.hintInfo[Const.Hint.SHIKAKE3] == Const.HintInfo.OFF) {
          ApplicationController.hintInfo[Const.Hint.SHIKAKE3] = Const.HintInfo.ON;
          GameObject.FindWithTag("GameController").SendMessage("SaveHintInfo");
        }
        break;

      case 331:
        // The test is reversed compared with 311 and 320: with SHIKAKE17 OFF a request for 331
        // shows 332, and 331 appears only once the flag is ON.
        if (ApplicationController.eventInfo[Const.Event.SHIKAKE17] == Const.EventInfo.OFF) {
          ApplicationController.nowScreenNo = 332;
          newObj = Instantiate(m_Screen332Prefab);
        } else {
          newObj = Instantiate(m_Screen331Prefab);
        }
        newObj.transform.SetParent(m_PanelWall3CanvasParent, false);
        newObj.transform.localPosition = new Vector3(0f, 0f, 0f);
        break;

      case 340:
        // Checked in order: SHIKAKE12 OFF gives 340, otherwise SHIKAKE13 OFF gives 342, and both
        // ON give 341. SHIKAKE13 is ignored while SHIKAKE12 is OFF.
        if (ApplicationController.eventInfo[Const.Event.SHIKAKE12] == Const.EventInfo.OFF) {
          newObj = Instantiate(m_Screen340Prefab);
        } else if (ApplicationController.eventInfo[Const.Event.SHIKAKE13] ==Const.EventInfo.OFF) {
          ApplicationController.nowScreenNo = 342;
          newObj = Instantiate(m_Screen342Prefab);
        } else {
          ApplicationController.nowScreenNo = 341;
          newObj = Instantiate(m_Screen341Prefab);
        }
        newObj.transform.SetParent(m_PanelWall3CanvasParent, false);
        newObj.transform.localPosition = new Vector3(0f, 0f, 0f);
        break;

      case 341:
        newObj = Instantiate(m_Screen341Prefab);
        newObj.transform.SetParent(m_PanelWall3CanvasParent, false);
        newObj.transform.localPosition = new Vector3(0f, 0f, 0f);
        break;

      case 342:
        newObj = Instantiate(m_Screen342Prefab);
        newObj.transform.SetParent(m_PanelWall3CanvasParent, false);
        newObj.transform.localPosition = new Vector3(0f, 0f, 0f);
        break;

      case 351:
        // As with 331, the flag being OFF redirects: SHIKAKE6 OFF shows 352 and ON shows 351.
        if (ApplicationController.eventInfo[Const.Event.SHIKAKE6] == Const.EventInfo.OFF) {
          ApplicationController.nowScreenNo = 352;
          newObj = Instantiate(m_Screen352Prefab);
        } else {
          newObj = Instantiate(m_Screen351Prefab);
        }
        newObj.transform.SetParent(m_PanelWall3CanvasParent, false);
        newObj.transform.localPosition = new Vector3(0f, 0f, 0f);
        break;

      case 352:
        newObj = Instantiate(m_Screen352Prefab);
        newObj.transform.SetParent(m_PanelWall3CanvasParent, false);
        newObj.transform.localPosition = new Vector3(0f, 0f, 0f);
        break;

      case 360:
        // SHIKAKE18 OFF gives 360, otherwise SHIKAKE19 OFF gives 367, and both ON give 366.
        if (ApplicationController.eventInfo[Const.Event.SHIKAKE18] == Const.EventInfo.OFF) {
          newObj = Instantiate(m_Screen360Prefab);
        } else if (ApplicationController.eventInfo[Const.Event.SHIKAKE19] == Const.EventInfo.OFF) {
          ApplicationController.nowScreenNo = 367;
          newObj = Instantiate(m_Screen367Prefab);
        } else {
          ApplicationController.nowScreenNo = 366;
          newObj = Instantiate(m_Screen366Prefab);
        }
        newObj.transform.SetParent(m_PanelWall3CanvasParent, false);
        newObj.transform.localPosition = new Vector3(0f, 0f, 0f);
        break;

      case 361:
        newObj = Instantiate(m_Screen361Prefab);
        newObj.transform.SetParent(m_PanelWall3CanvasParent, false);
        newObj.transform.localPosition = new Vector3(0f, 0f, 0f);
        break;

      case 365:
        newObj = Instantiate(m_Screen365Prefab);
        newObj.transform.SetParent(m_PanelWall3CanvasParent, false);
        newObj.transform.localPosition = new Vector3(0f, 0f, 0f);
        break;

      case 366:
        newObj = Instantiate(m_Screen366Prefab);
        newObj.transform.SetParent(m_PanelWall3CanvasParent, false);
        newObj.transform.localPosition = new Vector3(0f, 0f, 0f);
        break;

      case 367:
        newObj = Instantiate(m_Screen367Prefab);
        newObj.transform.SetParent(m_PanelWall3CanvasParent, false);
        newObj.transform.localPosition = new Vector3(0f, 0f, 0f);
        break;

      case 368:
        newObj = Instantiate(m_Screen368Prefab);
        newObj.transform.SetParent(m_PanelWall3CanvasParent, false);
        newObj.transform.localPosition = new Vector3(0f, 0f, 0f);
        break;

      case 370:
        newObj = Instantiate(m_Screen370Prefab);
        newObj.transform.SetParent(m_PanelWall3CanvasParent, false);
        newObj.transform.localPosition = new Vector3(0f, 0f, 0f);
        break;

      case 371:
        newObj = Instantiate(m_Screen371Prefab);
        newObj.transform.SetParent(m_PanelWall3CanvasParent, false);
        newObj.transform.localPosition = new Vector3(0f, 0f, 0f);
        break;

      case 372:
        newObj = Instantiate(m_Screen372Prefab);
        newObj.transform.SetParent(m_PanelWall3CanvasParent, false);
        newObj.transform.localPosition = new Vector3(0f, 0f, 0f);
        break;

      case 373:
        newObj = Instantiate(m_Screen373Prefab);
        newObj.transform.SetParent(m_PanelWall3CanvasParent, false);
        newObj.transform.localPosition = new Vector3(0f, 0f, 0f);
        break;

      case 390:
        //音を鳴らす
        GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenDoorSound");
        newObj = Instantiate(m_Screen390Prefab);
        newObj.transform.SetParent(m_PanelWall3CanvasParent, false);
        newObj.transform.localPosition = new Vector3(0f, 0f, 0f);
        // SendMessage with default options expects a receiver on the tagged object and logs an
        // error if no component has a method of that name.
        GameObject.FindWithTag("UIController").SendMessage("UnDispGamePlay");
        //花火を消す
        GameObject.FindWithTag("EffectController").SendMessage("DeleteHanabi");
        break;

      case 391:
        // Every visit to 391 requests the clear display again and sends another GameClear custom
        // event with Clear set to CLEAR.
        newObj = Instantiate(m_Screen391Prefab);
        newObj.transform.SetParent(m_PanelWall3CanvasParent, false);
        newObj.transform.localPosition = new Vector3(0f, 0f, 0f);
        //クリアー表示
        GameObject.FindWithTag("UIController").SendMessage("DispGameClear");
        //Analyticsを送る
        Analytics.CustomEvent("GameClear", new Dictionary<string, object>
        {
             { "Clear", "CLEAR" }
        });
        break;
    }

  }
}
