/*
 * Confirmation board for starting a new game. On Awake it shows either the Arabic text images or
 * the plain text objects, based on ApplicationController.language. Confirming clears old data,
 * marks a save as present, persists that flag, switches the UI to gameplay and destroys the board.
 * Closing only destroys it.
 */
using UnityEngine;
using DG.Tweening;

public class NewGameKakuninBoard : MonoBehaviour
{
    public GameObject m_CheckButtonObj;
    public GameObject m_CloseButtonObj;

    public GameObject m_Text1Obj;
    public GameObject m_Text2Obj;

    public GameObject m_ARTextImage1Obj;
    public GameObject m_ARTextImage2Obj;

    public GameObject m_BGObj;

    /// <summary>
    /// A latch set by the first tap on either button so further taps are ignored; it is never
    /// cleared, since both paths destroy the board.
    /// </summary>
    bool m_OnButton = false;

    void Awake()
    {
        if(ApplicationController.language == Const.Language.ARABIC)
        {
            m_Text1Obj.SetActive(false);
            m_Text2Obj.SetActive(false);
            m_ARTextImage1Obj.SetActive(true);
            m_ARTextImage2Obj.SetActive(true);
        }
        else
        {
            m_Text1Obj.SetActive(true);
            m_Text2Obj.SetActive(true);
            m_ARTextImage1Obj.SetActive(false);
            m_ARTextImage2Obj.SetActive(false);
        }
    }

    public void OnCheckButton()
    {
        if (m_OnButton)
        {
            return;
        }

        GameObject.FindWithTag("AudioMixerController").SendMessage("PlayTapSound");

        m_OnButton = true;

        // All work waits for the 0.2-second punch tween to complete. DeleteDataProc runs before
        // saveGameOn is set and saved to PlayerPrefs, then gameplay is shown and the board is
        // removed.
        m_CheckButtonObj.transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.20f, 1, 0.0f).OnComplete(() => {

            GameObject.FindWithTag("ApplicationController").SendMessage("DeleteDataProc");

            ApplicationController.saveGameOn = Const.SaveGame.DATA_ARI;
            PlayerPrefs.SetInt(Const.PlayerPrefsKey.SaveGameOn, ApplicationController.saveGameOn);
            PlayerPrefs.Save();

            GameObject.FindWithTag("UIController").SendMessage("DispGamePlay");

            Destroy(this.gameObject);
            });
    }

    public void OnCloseButton()
    {
        if (m_OnButton)
        {
            return;
        }

        GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");

        m_OnButton = true;

        // Closing changes no data; it just removes the board after the tween.
        m_CloseButtonObj.transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.20f, 1, 0.0f).OnComplete(() => {
            Destroy(this.gameObject);
        });
    }
}
