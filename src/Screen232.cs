/*
 * Runs a three-digit lock whose digits persist as the string ApplicationController.shikake16Pass.
 * Start parses one character per digit, each button counts its digit up from 0 through 9 and back
 * to 0, and OnDestroy writes the digits back. CheckNo unlocks, sets SHIKAKE16 and saves only when
 * the SHIKAKE16 hint has been read and the digits read 5, 9, 3.
 */
using UnityEngine;
using UnityEngine.UI;

public class Screen232 : MonoBehaviour {
    public GameObject m_LockImageObj;

    public Text[] m_ButtonText = new Text[3];
    private int[] m_ButtonNo = new int[3];

    void Start()
    {
        for (int i = 0; i < m_ButtonNo.Length; i++) {
            // shikake16Pass must hold at least three decimal characters, because Substring and
            // int.Parse run once for each digit.
            m_ButtonNo[i] = int.Parse(ApplicationController.shikake16Pass.Substring(i, 1));
            m_ButtonText[i].text = m_ButtonNo[i].ToString();
        }
    }

    void OnDestroy()
    {
        // The string is rebuilt one digit at a time, so the next visit resumes from the same
        // values.
        ApplicationController.shikake16Pass = m_ButtonNo[0].ToString();
        for (int i = 1; i < m_ButtonNo.Length; i++) {
            ApplicationController.shikake16Pass += m_ButtonNo[i].ToString();
            
        }
    }

	public void OnButton1 () {
        ButtonProc(0);
    }

    private void ButtonProc(int _buttonNo) {
        if (ApplicationController.eventInfo[Const.Event.SHIKAKE16] == Const.EventInfo.ON) {
            return;
        }

        m_ButtonNo[_buttonNo] = CountUpButtonNo(m_ButtonNo[_buttonNo]);
        m_ButtonText[_buttonNo].text = m_ButtonNo[_buttonNo].ToString();
        CheckNo();
    }

    private int CountUpButtonNo(int _buttonNo) {
        _buttonNo++;
        if (_buttonNo > 9) {
            _buttonNo = 0;
        }
        return _buttonNo;
    }

    private void CheckNo() {
        GameObject.FindWithTag("AudioMixerController").SendMessage("PlayButtonTapSound");
        if (ApplicationController.hintInfo[Const.Hint.SHIKAKE16] == Const.HintInfo.OFF) {
            // ヒントを読んでいない場合は解錠しない
            return;
        }
        if ((m_ButtonNo[0] == 5) && (m_ButtonNo[1] == 9) && (m_ButtonNo[2] == 3)) {
            m_LockImageObj.SendMessage("UnlockKey");
            ApplicationController.eventInfo[Const.Event.SHIKAKE16] = Const.EventInfo.ON;
            GameObject.FindWithTag("GameController").SendMessage("SaveEventInfo");

            // Solving also removes the MEMO item through the GameController.
            GameObject.FindWithTag("GameController").SendMessage("DeleteItem", Const.Item.MEMO);
        }
    }

	public void OnButton2 () {
        ButtonProc(1);
    }
    
    public void OnButton3 () {
        ButtonProc(2);
    }
}
