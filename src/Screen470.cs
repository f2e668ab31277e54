/*
 * Runs a four-button puzzle: each tap cycles one entry of ApplicationController.wagashiStatus and
 * redraws its sprite. The puzzle unlocks once the hint is available and every entry equals its own
 * index.
 */
using UnityEngine;
using UnityEngine.UI;

public class Screen470 : MonoBehaviour {

    public GameObject m_LockImageObj;

    public Image[] m_ButtonImage = new Image[4];

    public Sprite[] m_WagashiSprite = new Sprite[4];

    void Start() {
        for (int i = 0; i < m_ButtonImage.Length; i++) { 
            m_ButtonImage[i].sprite = m_WagashiSprite[ApplicationController.wagashiStatus[i]];
        }
    }

    public void OnButton1() {

        ButtonProc(0);
    }

    /// <summary>
    /// Once solved, taps are ignored entirely, including the tap sound played in CheckNo.
    /// </summary>
    void ButtonProc(int _buttonNo) {

        if (ApplicationController.eventInfo[Const.Event.SHIKAKE2] == Const.EventInfo.ON) {
            return;
        }

        ApplicationController.wagashiStatus[_buttonNo] = CountUpButtonNo(ApplicationController.wagashiStatus[_buttonNo]);
        m_ButtonImage[_buttonNo].sprite=m_WagashiSprite[ApplicationController.wagashiStatus[_buttonNo]];
        CheckNo();
    }

    /// <summary>
    /// The value wraps from 3 back to 0. For example, 2 becomes 3, and 3 becomes 4, which resets to
    /// 0.
    /// </summary>
    int CountUpButtonNo(int _buttonNo) {
        _buttonNo++;
        if (_buttonNo > 3) {
            _buttonNo = 0;
        }
        return _buttonNo;
    }

    void CheckNo() {

        GameObject.FindWithTag("AudioMixerController").SendMessage("PlayButtonTapSound");

        // With the hint still off, a correct arrangement is not accepted. The sound has already
        // played by this point.
        if (ApplicationController.hintInfo[Const.Hint.SHIKAKE2] == Const.HintInfo.OFF ) {
            return;
        }

        if (ApplicationController.wagashiStatus[0] == 0 &&
            ApplicationController.wagashiStatus[1] == 1 &&
            ApplicationController.wagashiStatus[2] == 2 &&
            ApplicationController.wagashiStatus[3] == 3) {

            m_LockImageObj.SendMessage("UnlockKey");

            //　正解したFlagを保存する
            ApplicationController.eventInfo[Const.Event.SHIKAKE2] = Const.EventInfo.ON;
            GameObject.FindWithTag("GameController").SendMessage("SaveEventInfo");
        }
    }

    public void OnButton2() {

        ButtonProc(1);
    }

    public void OnButton3() {

        ButtonProc(2);
    }

    public void OnButton4() {

        ButtonProc(3);
    }
}
