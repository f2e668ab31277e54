/*
 * Shows m_Image230aObj only while SHIKAKE16 is ON, and its button sends OnScreenButton with 232 to
 * the PanelWall2 object while SHIKAKE16 is OFF, or plays the light switch sound and sends 611 once
 * it is ON.
 */
using UnityEngine;

public class Screen230 : MonoBehaviour {
    public GameObject m_Image230aObj;

    void Start()
    {
        if (ApplicationController.eventInfo[Const.Event.SHIKAKE16] == Const.EventInfo.OFF) {
            m_Image230aObj.SetActive(false);
        } else {
            m_Image230aObj.SetActive(true);
        }
    }

    public void OnButtonProc() {
        if (ApplicationController.eventInfo[Const.Event.SHIKAKE16] == Const.EventInfo.OFF) {
            GameObject.FindWithTag("PanelWall2").SendMessage("OnScreenButton", 232);
        } else {
            GameObject.FindWithTag("AudioMixerController").SendMessage("PlayLightSwitchSound");
            GameObject.FindWithTag("PanelWall2").SendMessage("OnScreenButton", 611);
        }
    }
}
