/*
 * Shows one screen at a time under m_PanelWall1CanvasParent. OnScreenButton clears the canvas,
 * instantiates the prefab for the given screen number and centers it. When wall 1 is the active
 * panel wall, it also records previous and current screen numbers in ApplicationController and
 * frames the effect camera out, framing it back in for screen 100. Some numbers swap to a variant
 * screen based on event flags, and some unlock a hint and save it. GameStartInitProc opens screen
 * 100.
 */
using UnityEngine;

public class PanelWall1 : MonoBehaviour
{
    public RectTransform m_PanelWall1CanvasParent;

    public GameObject m_Screen100Prefab;
    public GameObject m_Screen102Prefab;
    public GameObject m_Screen103Prefab;
    public GameObject m_Screen104Prefab;
    public GameObject m_Screen120Prefab;
    public GameObject m_Screen130Prefab;

    public GameObject m_Screen500Prefab;
    public GameObject m_Screen510Prefab;
    public GameObject m_Screen520Prefab;
    public GameObject m_Screen530Prefab;
    public GameObject m_Screen540Prefab;
    public GameObject m_Screen550Prefab;
    public GameObject m_Screen560Prefab;
    public GameObject m_Screen561Prefab;
    public GameObject m_Screen580Prefab;
    public GameObject m_Screen581Prefab;
    public GameObject m_Screen582Prefab;

    /// <summary>
    /// Opens screen 100; history and camera are updated only if wall 1 is already the active wall.
    /// </summary>
    void GameStartInitProc()
    {
        OnScreenButton(100);
    }

    void OnScreenButton(int _buttonNo)
    {
        // Unity's Destroy is deferred to the end of the frame, so old children still exist while
        // the new screen is added.
        foreach (Transform child in m_PanelWall1CanvasParent.transform)
        {
            Destroy(child.gameObject);
        }

        // When another wall is active, this wall still rebuilds its canvas but leaves screen
        // history and the camera alone; for example, with panelWallNo 2, OnScreenButton(100)
        // builds screen 100 without any camera message.
        if(ApplicationController.panelWallNo == 1)
        {
            // beforeScreenNo must copy nowScreenNo before it is overwritten; reversing these lines
            // would set both to _buttonNo.
            ApplicationController.beforeScreenNo = ApplicationController.nowScreenNo;
            ApplicationController.nowScreenNo = _buttonNo;
            GameObject.FindWithTag("EffectController").SendMessage("FrameOutHanabiCamera");
        }

        switch (_buttonNo)
        {
            case 100:

                // newObj is declared here and reused by later cases, since switch sections share
                // one scope. SetParent with false keeps the prefab's local layout before the
                // position is zeroed.
                GameObject newObj = Instantiate(m_Screen100Prefab);
                newObj.transform.SetParent(m_PanelWall1CanvasParent, false);
                newObj.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);

                if (ApplicationController.panelWallNo == 1)
                {
                    GameObject.FindWithTag("EffectController").SendMessage("FrameInHanabiCamera100");
                }
                break;

            case 103:
                newObj = Instantiate(m_Screen103Prefab);
                newObj.transform.SetParent(m_PanelWall1CanvasParent, false);
                newObj.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
                break;

            case 104:
                newObj = Instantiate(m_Screen104Prefab);
                newObj.transform.SetParent(m_PanelWall1CanvasParent, false);
                newObj.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
                break;

            case 120:
                newObj = Instantiate(m_Screen120Prefab);
                newObj.transform.SetParent(m_PanelWall1CanvasParent, false);
                newObj.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
                break;

            case 130:
                newObj = Instantiate(m_Screen130Prefab);
                newObj.transform.SetParent(m_PanelWall1CanvasParent, false);
                newObj.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);

                // Screen 130 unlocks hint SHIKAKE21 only after the DOOR event is on. It saves
                // once; later visits see ON and skip the save.
                if (ApplicationController.eventInfo[Const.Event.DOOR] == Const.EventInfo.ON && ApplicationController.hintInfo[Const.Hint.SHIKAKE21] == Const.HintInfo.OFF)
                {
                    ApplicationController.hintInfo[Const.Hint.SHIKAKE21] = Const.HintInfo.ON;
                    GameObject.FindWithTag("GameController").SendMessage("SaveHintInfo");
                }
                break;

            case 500:
                newObj = Instantiate(m_Screen500Prefab);
                newObj.transform.SetParent(m_PanelWall1CanvasParent, false);
                newObj.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
                break;

            case 510:
                newObj = Instantiate(m_Screen510Prefab);
                newObj.transform.SetParent(m_PanelWall1CanvasParent, false);
                newObj.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);

                break;

            case 520:
                newObj = Instantiate(m_Screen520Prefab);
                newObj.transform.SetParent(m_PanelWall1CanvasParent, false);
                newObj.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
                break;

            case 530:
                newObj = Instantiate(m_Screen530Prefab);
                newObj.transform.SetParent(m_PanelWall1CanvasParent, false);
                newObj.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
                break;

            case 540:
                newObj = Instantiate(m_Screen540Prefab);
                newObj.transform.SetParent(m_PanelWall1CanvasParent, false);
                newObj.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
                break;

            case 550:
                newObj = Instantiate(m_Screen550Prefab);
                newObj.transform.SetParent(m_PanelWall1CanvasParent, false);
                newObj.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
                break;

            case 560:
                // With SHIKAKE14 no longer OFF, screen 561 is shown and nowScreenNo is rewritten
                // to 561 so the recorded screen matches the one on display. This rewrite happens
                // even when wall 1 is not active.
                if (ApplicationController.eventInfo[Const.Event.SHIKAKE14] == Const.EventInfo.OFF)
                {
                    newObj = Instantiate(m_Screen560Prefab);
                }
                else
                {
                    ApplicationController.nowScreenNo = 561;
                    newObj = Instantiate(m_Screen561Prefab);
                }

                newObj.transform.SetParent(m_PanelWall1CanvasParent, false);
                newObj.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
                break;

            case 561:
                newObj = Instantiate(m_Screen561Prefab);
                newObj.transform.SetParent(m_PanelWall1CanvasParent, false);
                newObj.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
                break;

            case 580:
                newObj = Instantiate(m_Screen580Prefab);
                newObj.transform.SetParent(m_PanelWall1CanvasParent, false);
                newObj.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
                break;

            case 581:
                // This check is reversed from 560's: 581 shows only with SHIKAKE10 ON. Otherwise
                // OnScreenButton(581) builds 582 and sets nowScreenNo to 582.
                if(ApplicationController.eventInfo[Const.Event.SHIKAKE10] == Const.EventInfo.ON)
                {
                    newObj = Instantiate(m_Screen581Prefab);
                }
                else
                {
                    ApplicationController.nowScreenNo = 582;
                    newObj = Instantiate(m_Screen582Prefab);
                }

                newObj.transform.SetParent(m_PanelWall1CanvasParent, false);
                newObj.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);

                break;

            case 582:
                newObj = Instantiate(m_Screen582Prefab);
                newObj.transform.SetParent(m_PanelWall1CanvasParent, false);
                newObj.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
                break;

            // An unmatched number leaves the canvas empty, though on the active wall the history
            // has already recorded it and the camera has framed out.
            default:
                break;
        }
    }
}
