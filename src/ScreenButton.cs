/*
 * Switches screens by sending its configured number to the panel found by tag.
 */
using UnityEngine;

public class ScreenButton : MonoBehaviour {

    public string m_PanelWallTag;
    public int m_ButtonNo;

    public void OnButton() {

        GameObject.FindWithTag(m_PanelWallTag).SendMessage("OnScreenButton", m_ButtonNo);
    }
}
