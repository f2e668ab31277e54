/*
 * Shows m_Image315aObj on Start only when SHIKAKE23 is ON, and hides it otherwise.
 */
using UnityEngine;

public class Screen315 : MonoBehaviour {
    public GameObject m_Image315aObj;

    void Start()
    {
        if (ApplicationController.eventInfo[Const.Event.SHIKAKE23] == Const.EventInfo.OFF) {
            m_Image315aObj.SetActive(false);
        } else {
            m_Image315aObj.SetActive(true);
        }
    }
}
