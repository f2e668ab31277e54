/*
 * Runs a three-color button sequence lock. Each press flashes the button's pressed image briefly
 * and pushes a color code onto a six-entry sliding window. The lock opens when the window reads
 * blue, green, red, green, blue, red. Presses are ignored once the event flag is set.
 */
using UnityEngine;
using System.Collections;

public class Screen490 : MonoBehaviour {

    public GameObject m_LockImageObj;

    public GameObject[] m_ButtonOnImageObj = new GameObject[3];

    const int RED_BUTTON  = 0;
    const int BLUE_BUTTON = 1;
    const int GREEN_BUTTON = 2;

    /// <summary>
    /// Codes start at 1, so the zeroed history can never match until six presses have been
    /// recorded.
    /// </summary>
    const int CONST_RED   = 1;
    const int CONST_BLUE  = 2;
    const int CONST_GREEN = 3;

    /// <summary>
    /// Holds the last six presses, oldest first.
    /// </summary>
    int[] m_AngoTBL = new int[6];

    void Start() {

        // 始めは全て不許可にする
        for (int i = 0; i < m_ButtonOnImageObj.Length; i++) {
            m_ButtonOnImageObj[i].SetActive(false);
        }

        // The history starts empty each time the screen starts, so presses made before leaving are
        // not kept.
        for (int i = 0; i < m_AngoTBL.Length; i++) {
            m_AngoTBL[i] = 0;
        }
    }

    public void OnRedButton() {

        if (ApplicationController.eventInfo[Const.Event.SHIKAKE3] == Const.EventInfo.ON) {
            return;
        }

        ButtonDown(RED_BUTTON);
        SetAngo(CONST_RED);
    }

    void ButtonDown(int _button) {
        StartCoroutine(CoButtonDown(_button));
    }

    IEnumerator CoButtonDown(int _button) {

        m_ButtonOnImageObj[_button].SetActive(true);
        // The pressed image shows for 0.05 seconds.
        yield return new WaitForSeconds(0.05f);
        m_ButtonOnImageObj[_button].SetActive(false);
    }

    void SetAngo(int _hokoNo) {

        // Shifts left, dropping the oldest press. Example: {0,0,0,0,2,3} followed by red becomes
        // {0,0,0,2,3,1}.
        for (int i = 0; i < m_AngoTBL.Length - 1; i++) {
            m_AngoTBL[i] = m_AngoTBL[i + 1];
        }
        m_AngoTBL[m_AngoTBL.Length - 1] = _hokoNo;

        CheckAngo();
    }

    void CheckAngo() {

        GameObject.FindWithTag("AudioMixerController").SendMessage("PlayButtonTapSound");

        // The tap sound has already played, so presses still sound but cannot unlock before hint
        // SHIKAKE3 is on.
        if (ApplicationController.hintInfo[Const.Hint.SHIKAKE3] == Const.HintInfo.OFF ) {
            return;
        }

        if (m_AngoTBL[0] == CONST_BLUE  &&
            m_AngoTBL[1] == CONST_GREEN &&
            m_AngoTBL[2] == CONST_RED   &&
            m_AngoTBL[3] == CONST_GREEN &&
            m_AngoTBL[4] == CONST_BLUE  &&
            m_AngoTBL[5] == CONST_RED) {

            m_LockImageObj.SendMessage("UnlockKey");

            //　正解したFlagを保存する
            ApplicationController.eventInfo[Const.Event.SHIKAKE3] = Const.EventInfo.ON;
            GameObject.FindWithTag("GameController").SendMessage("SaveEventInfo");
        }
    }

    public void OnBlueButton() {

        if (ApplicationController.eventInfo[Const.Event.SHIKAKE3] == Const.EventInfo.ON) {
            return;
        }

        ButtonDown(BLUE_BUTTON);
        SetAngo(CONST_BLUE);
    }

    public void OnGreenButton() {

        if (ApplicationController.eventInfo[Const.Event.SHIKAKE3] == Const.EventInfo.ON) {
            return;
        }

        ButtonDown(GREEN_BUTTON);
        SetAngo(CONST_GREEN);
    }
}
