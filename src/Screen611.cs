/*
 * Handles the light switch: it tells a Screen100-tagged object to refresh its shoji, if one
 * exists, plays the switch sound and moves PanelWall2 to SCREEN_230.
 */
using UnityEngine;

public class Screen611 : MonoBehaviour {

    public void OnSwitchButton() {

        GameObject targetObj = GameObject.FindGameObjectWithTag("Screen100");
        // FindGameObjectWithTag returns null when no active object has the tag, so the message is
        // skipped.
        if (targetObj != null) {
            targetObj.SendMessage("SetShoji");
        }

        GameObject.FindWithTag("AudioMixerController").SendMessage("PlayLightSwitchSound");
        GameObject.FindWithTag("PanelWall2").SendMessage("OnScreenButton", Const.Screen.SCREEN_230);
    }
}
