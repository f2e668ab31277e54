/*
 * Screen switcher for the second panel wall, following the same steps as its wall-1 counterpart:
 * it clears m_PanelWall2CanvasParent, instantiates and centers the prefab for the screen number,
 * and, when panelWallNo is 2, records screen history and frames the effect camera. Screen 220
 * swaps to 221 based on an event flag, and screens 210 and 240 can unlock hints. GameStartInitProc
 * opens screen 200.
 */
using UnityEngine;

public class PanelWall2 : MonoBehaviour
{
    public RectTransform m_PanelWall2CanvasParent;

    public GameObject m_Screen200Prefab;
    public GameObject m_Screen210Prefab;
    public GameObject m_Screen220Prefab;
    public GameObject m_Screen221Prefab;
    public GameObject m_Screen230Prefab;
    public GameObject m_Screen232Prefab;
    public GameObject m_Screen240Prefab;

    public GameObject m_Screen600Prefab;
    public GameObject m_Screen610Prefab;
    public GameObject m_Screen611Prefab;
    public GameObject m_Screen620Prefab;
    public GameObject m_Screen630Prefab;

    /// <summary>
    /// Opens screen 200; history and camera change only when wall 2 is the active wall.
    /// </summary>
    void GameStartInitProc()
    {
        OnScreenButton(200);
    }

    void OnScreenButton(int _buttonNo)
    {
        // The destroyed children linger until the end of the frame, alongside the newly added
        // screen.
        foreach (Transform child in m_PanelWall2CanvasParent.transform)
        {
            Destroy(child.gameObject);
        }

        // The old current screen moves into beforeScreenNo before _buttonNo replaces it.
        if (ApplicationController.panelWallNo == 2)
        {
            ApplicationController.beforeScreenNo = ApplicationController.nowScreenNo;
            ApplicationController.nowScreenNo = _buttonNo;
            GameObject.FindWithTag("EffectController").SendMessage("FrameOutHanabiCamera");
        }

        switch (_buttonNo)
        {
            case 200:

                // Declared in the first case and reused by every later case; SetParent with false
                // keeps local layout before the position is zeroed.
                GameObject newObj = Instantiate(m_Screen200Prefab);
                newObj.transform.SetParent(m_PanelWall2CanvasParent, false);
                newObj.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);

                if (ApplicationController.panelWallNo == 2)
                {
                    GameObject.FindWithTag("EffectController").SendMessage("FrameInHanabiCamera200");
                }
                break;

            case 210:
                newObj = Instantiate(m_Screen210Prefab);
                newObj.transform.SetParent(m_PanelWall2CanvasParent, false);
                newObj.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);

                // Screen 210 unlocks hint SHIKAKE2 on its first visit with no other condition,
                // saving once.
                if (ApplicationController.hintInfo[Const.Hint.SHIKAKE2] == Const.HintInfo.OFF)
                {
                    ApplicationController.hintInfo[Const.Hint.SHIKAKE2] = Const.HintInfo.ON;
                    GameObject.FindWithTag("GameController").SendMessage("SaveHintInfo");
                }
                break;

            case 220:
                // Once SHIKAKE1 is no longer OFF, a request for 220 builds 221 and records 221 as
                // the current screen, even when wall 2 is inactive.
                if (ApplicationController.eventInfo[Const.Event.SHIKAKE1] == Const.EventInfo.OFF)
                {
                    newObj = Instantiate(m_Screen220Prefab);
                }
                else
                {
                    ApplicationController.nowScreenNo = 221;
                    newObj = Instantiate(m_Screen221Prefab);
                }

                newObj.transform.SetParent(m_PanelWall2CanvasParent, false);
                newObj.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
                break;

            case 221:
                newObj = Instantiate(m_Screen221Prefab);
                newObj.transform.SetParent(m_PanelWall2CanvasParent, false);
                newObj.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
                break;

            case 230:
                newObj = Instantiate(m_Screen230Prefab);
                newObj.transform.SetParent(m_PanelWall2CanvasParent, false);
                newObj.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
                break;

            case 232:
                newObj = Instantiate(m_Screen232Prefab);
                newObj.transform.SetParent(m_PanelWall2CanvasParent, false);
                newObj.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
                break;

            case 240:
                newObj = Instantiate(m_Screen240Prefab);
                newObj.transform.SetParent(m_PanelWall2CanvasParent, false);
                newObj.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);

                // The same DOOR-gated SHIKAKE21 unlock as wall 1's screen 130, so whichever screen
                // is visited first sets and saves it.
                if (ApplicationController.eventInfo[Const.Event.DOOR] == Const.EventInfo.ON && ApplicationController.hintInfo[Const.Hint.SHIKAKE21] == Const.HintInfo.OFF)
                {
                    ApplicationController.hintInfo[Const.Hint.SHIKAKE21] = Const.HintInfo.ON;
                    GameObject.FindWithTag("GameController").SendMessage("SaveHintInfo");
                }
                break;

            case 600:
                newObj = Instantiate(m_Screen600Prefab);
                newObj.transform.SetParent(m_PanelWall2CanvasParent, false);
                newObj.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
                break;

            case 610:
                newObj = Instantiate(m_Screen610Prefab);
                newObj.transform.SetParent(m_PanelWall2CanvasParent, false);
                newObj.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);

                // Screen 610 frames the camera in with the same message as screen 200.
                if (ApplicationController.panelWallNo == 2)
                {
                    GameObject.FindWithTag("EffectController").SendMessage("FrameInHanabiCamera200");
                }
                break;

            case 611:
                newObj = Instantiate(m_Screen611Prefab);
                newObj.transform.SetParent(m_PanelWall2CanvasParent, false);
                newObj.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
                break;

            case 620:
                newObj = Instantiate(m_Screen620Prefab);
                newObj.transform.SetParent(m_PanelWall2CanvasParent, false);
                newObj.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
                break;

            case 630:
                newObj = Instantiate(m_Screen630Prefab);
                newObj.transform.SetParent(m_PanelWall2CanvasParent, false);
                newObj.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
                break;
            // Unmatched numbers leave the canvas empty.
            default:
                break;
        }
    }
}
