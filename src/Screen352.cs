/*
 * Runs a six-dial lock in which each dial holds a code from 0 to 7, named by the CONST_ constants,
 * and shows one of eight sprites for its code. The codes persist as the string
 * ApplicationController.shikake6Pass: Start parses one character per dial and OnDestroy writes
 * them back. While SHIKAKE6 is OFF, each dial button plays a tap sound, advances its dial and
 * redraws it. CheckAngo then unlocks, sets and saves SHIKAKE6 if the SHIKAKE6 hint has been read
 * and the dials match the fixed answer.
 */
using UnityEngine;
using UnityEngine.UI;

public class Screen352 : MonoBehaviour {
    public GameObject m_LockImageObj;
    
    private const int CONST_UE              = 0;
    private const int CONST_MIGI_UE         = 1;
    private const int CONST_MIGI            = 2;
    private const int CONST_MIGI_SHITA      = 3;
    private const int CONST_SHITA           = 4;
    private const int CONST_HIDARI_SHITA    = 5;
    private const int CONST_HIDARI          = 6;
    private const int CONST_HIDARI_UE       = 7;

    /// <summary>
    /// Element i of m_DialImage is drawn from the sprite array for dial i + 1, so m_DialImage needs
    /// six entries and each sprite array needs eight.
    /// </summary>
    public Image[] m_DialImage = new Image[6];
    public Sprite[] m_Dial1ImageSprite = new Sprite[8];
    public Sprite[] m_Dial2ImageSprite = new Sprite[8];
    public Sprite[] m_Dial3ImageSprite = new Sprite[8];
    public Sprite[] m_Dial4ImageSprite = new Sprite[8];
    public Sprite[] m_Dial5ImageSprite = new Sprite[8];
    public Sprite[] m_Dial6ImageSprite = new Sprite[8];

    private int[] m_DialStatus = new int[6];

    void Start()
    {
        for (int i = 0; i < m_DialStatus.Length; i++) {
            // shikake6Pass must hold at least six characters, each a digit from 0 to 7, so that it
            // can index the sprite arrays.
            m_DialStatus[i] = int.Parse(ApplicationController.shikake6Pass.Substring(i, 1));
            m_DialImage[i].sprite = GetDialImageSprite(i);
        }
    }

    /// <summary>
    /// Maps dial indexes 0 to 5 onto the six sprite arrays; any index above 4 falls through to the
    /// last array.
    /// </summary>
    private Sprite GetDialImageSprite(int _dialNo) {
        if (_dialNo == 0) {
            return m_Dial1ImageSprite[m_DialStatus[_dialNo]];
        } else if (_dialNo == 1) {
            return m_Dial2ImageSprite[m_DialStatus[_dialNo]];
        } else if (_dialNo == 2) {
            return m_Dial3ImageSprite[m_DialStatus[_dialNo]];
        } else if (_dialNo == 3) {
            return m_Dial4ImageSprite[m_DialStatus[_dialNo]];
        } else if (_dialNo == 4) {
            return m_Dial5ImageSprite[m_DialStatus[_dialNo]];
        } else {
            return m_Dial6ImageSprite[m_DialStatus[_dialNo]];
        }
    }

    void OnDestroy()
    {
        ApplicationController.shikake6Pass = m_DialStatus[0].ToString();
        for (int i = 1; i < m_DialStatus.Length; i++) {
            ApplicationController.shikake6Pass += m_DialStatus[i].ToString();
            
        }
    }

	public void OnDialButton1 () {
        ButtonProc(0);
    }

    private void ButtonProc(int _buttonNo) {
        if (ApplicationController.eventInfo[Const.Event.SHIKAKE6] == Const.EventInfo.ON) {
            return;
        }
        GameObject.FindWithTag("AudioMixerController").SendMessage("PlayButtonTapSound");
        m_DialStatus[_buttonNo]++;
        // Wrapping 7 back to 0 keeps each code a single character for OnDestroy.
        if (m_DialStatus[_buttonNo] > 7) {
            m_DialStatus[_buttonNo] = 0;
        }
        m_DialImage[_buttonNo].sprite = GetDialImageSprite(_buttonNo);
        CheckAngo();
    }

    private void CheckAngo() {
        if (ApplicationController.hintInfo[Const.Hint.SHIKAKE6] == Const.HintInfo.OFF) {
            // ヒントを読んでいない場合は解錠しない
            return;
        }
        // As numbers, the answer is 5, 4, 0, 7, 3, 1, so the saved string for a solved lock is
        // "540731".
        if ((m_DialStatus[0] == CONST_HIDARI_SHITA) &&
            (m_DialStatus[1] == CONST_SHITA) &&
            (m_DialStatus[2] == CONST_UE) &&
            (m_DialStatus[3] == CONST_HIDARI_UE) &&
            (m_DialStatus[4] == CONST_MIGI_SHITA) &&
            (m_DialStatus[5] == CONST_MIGI_UE)) {
            // 解錠
            m_LockImageObj.SendMessage("UnlockKey");
            ApplicationController.eventInfo[Const.Event.SHIKAKE6] = Const.EventInfo.ON;
            GameObject.FindWithTag("GameController").SendMessage("SaveEventInfo");
        }
    }

    public void OnDialButton2 () {
        ButtonProc(1);
    }
    public void OnDialButton3 () {
        ButtonProc(2);
    }
    public void OnDialButton4 () {
        ButtonProc(3);
    }
    public void OnDialButton5 () {
        ButtonProc(4);
    }
    public void OnDialButton6 () {
        ButtonProc(5);
    }
}
