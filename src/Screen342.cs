/*
 * Runs a sequence lock with a red button and a black button. While SHIKAKE13 is OFF, each press
 * flashes that button's pressed image for 0.05 seconds and shifts its code into m_AngoTBL, which
 * holds the last seven presses. CheckAngo unlocks, sets and saves SHIKAKE13 and shows
 * m_Button341Obj when the table reads red, black, red, red, red, black, red.
 */
using UnityEngine;
using System.Collections;

public class Screen342 : MonoBehaviour {
    public GameObject m_LockImageObj;
    public GameObject m_Button341Obj;

    /// <summary>
    /// These values index m_ButtonOnImageObj. The codes below start at 1, so the empty value 0 in
    /// m_AngoTBL never matches a press.
    /// </summary>
    private const int RED_BUTTON = 0;
    private const int BLACK_BUTTON = 1;

    private const int CONST_RED   = 1;
    private const int CONST_BLACK = 2;
    public GameObject[] m_ButtonOnImageObj = new GameObject[2];

    /// <summary>
    /// The oldest press is at index 0 and the newest at index 6. The table starts all zero and this
    /// code never saves it, so the whole sequence must be entered within one visit.
    /// </summary>
    private int[] m_AngoTBL = new int[7];

    void Start()
    {
        // 最初はOFFにしておく
        m_ButtonOnImageObj[RED_BUTTON].SetActive(false);
        m_ButtonOnImageObj[BLACK_BUTTON].SetActive(false);

        for (int i = 0; i < m_AngoTBL.Length; i++) {
            m_AngoTBL[i] = 0;
        }

        // シカケに進むボタンは最初は使えない
        m_Button341Obj.SetActive(false);
    }


    
	public void OnRedButton () {
        if (ApplicationController.eventInfo[Const.Event.SHIKAKE13] == Const.EventInfo.ON) {
            return;
        }
        ButtonDown(RED_BUTTON);
        SetAngo(CONST_RED);
    }

    private void ButtonDown(int _button)
    {
        StartCoroutine(CoButtonDown(_button));
    }

    private IEnumerator CoButtonDown(int _button)
    {
        m_ButtonOnImageObj[_button].SetActive(true);
        yield return new WaitForSeconds(0.05f);
        m_ButtonOnImageObj[_button].SetActive(false);
    }

    private void SetAngo(int _hokoNo) {
        // Example: pressing red and then black from a fresh start leaves the table as 0, 0, 0, 0,
        // 0, 1, 2.
        for (int i = 0; i < m_AngoTBL.Length-1; i++) {
            m_AngoTBL[i] = m_AngoTBL[i+1];
        }
        m_AngoTBL[m_AngoTBL.Length-1] = _hokoNo;
        // アンゴ合わせしてみる
        CheckAngo();
    }

    private void CheckAngo() {
        GameObject.FindWithTag("AudioMixerController").SendMessage("PlayButtonTapSound");
        if ((m_AngoTBL[0] == CONST_RED) &&
            (m_AngoTBL[1] == CONST_BLACK) &&
            (m_AngoTBL[2] == CONST_RED) &&
            (m_AngoTBL[3] == CONST_RED) &&
            (m_AngoTBL[4] == CONST_RED) &&
            (m_AngoTBL[5] == CONST_BLACK) &&
            (m_AngoTBL[6] == CONST_RED)) {
            // 解錠
            m_LockImageObj.SendMessage("UnlockKey");
            ApplicationController.eventInfo[Const.Event.SHIKAKE13] = Const.EventInfo.ON;
            GameObject.FindWithTag("GameController").SendMessage("SaveEventInfo");
            // シカケに進むボタンを現せる
            m_Button341Obj.SetActive(true);
        }
    }
    
	public void OnBlackButton () {
        if (ApplicationController.eventInfo[Const.Event.SHIKAKE13] == Const.EventInfo.ON) {
            return;
        }
        ButtonDown(BLACK_BUTTON);
        SetAngo(CONST_BLACK);
    }
}
