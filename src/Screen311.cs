/*
 * Runs a swap puzzle over ApplicationController.kokeshiStatus, a four-slot array that holds the
 * values 0 to 3 in some order. A first tap on button n lifts the slot currently holding value n by
 * m_UpPos. A second tap on button m swaps the slots holding n and m, redraws all four sprites,
 * drops every image back to the origin and calls CheckAngo. CheckAngo unlocks, sets SHIKAKE4 and
 * saves when the slots read 0, 1, 2, 3. The two-tap state lives only in m_OnFirstTap and
 * m_FirstTapButtonNo on this component.
 */
using UnityEngine;
using UnityEngine.UI;

public class Screen311 : MonoBehaviour {
    private const int KOKESHI_RED      = 0;
    private const int KOKESHI_PURPLE   = 1;
    private const int KOKESHI_GREEN    = 2;
    private const int KOKESHI_YELLOW   = 3;

    public GameObject[] m_Image311Obj = new GameObject[4];
    public Sprite[] m_Image311dSprite = new Sprite[4];
    public Sprite[] m_Image311eSprite = new Sprite[4];
    public Sprite[] m_Image311fSprite = new Sprite[4];
    public Sprite[] m_Image311gSprite = new Sprite[4];

    /// <summary>
    /// This array is filled in Start from m_Image311Obj, so SetKokeshiImage cannot run before
    /// Start.
    /// </summary>
    private Image[] m_Image311 = new Image[4];

    private Vector3 m_UpPos = new Vector3(0f, 100f, 0f);

    public GameObject m_LockImageObj;
    private bool m_OnFirstTap; 
    private int  m_FirstTapButtonNo;

    void Start()
    {
        for (int i = 0; i < m_Image311Obj.Length; i++) {
            m_Image311[i] = m_Image311Obj[i].GetComponent<Image>();
        }
        SetKokeshiImage();
    }

    private void SetKokeshiImage() {
        m_Image311[0].sprite = m_Image311dSprite[ApplicationController.kokeshiStatus[0]];
        m_Image311[1].sprite = m_Image311eSprite[ApplicationController.kokeshiStatus[1]];
        m_Image311[2].sprite = m_Image311fSprite[ApplicationController.kokeshiStatus[2]];
        m_Image311[3].sprite = m_Image311gSprite[ApplicationController.kokeshiStatus[3]];
    }
    

	public void OnButton1 () {
        ButtonProc(0);
    }

    private void ButtonProc(int _buttonNo) {
        if (ApplicationController.eventInfo[Const.Event.SHIKAKE4] == Const.EventInfo.ON) {
            return;
        }

        GameObject.FindWithTag("AudioMixerController").SendMessage("PlayButtonTapSound");
        if (!m_OnFirstTap) {
            // 最初のタップ
            m_OnFirstTap = true;
            m_FirstTapButtonNo = _buttonNo;
            
            // Buttons name values, not slots: tapping button 2 lifts whichever slot now holds 2.
            for (int i = 0; i < ApplicationController.kokeshiStatus.Length; i++) {
                if (ApplicationController.kokeshiStatus[i] == m_FirstTapButtonNo) {
                    m_Image311Obj[i].transform.localPosition = m_UpPos;
                    break;
                }
            }
        } else {
            // 入れ替え処理
            m_OnFirstTap = false;
            // If the same button is tapped twice, oldPos and newPos are equal and the swap leaves
            // the order unchanged.
            int oldPos = 0;
            int newPos = 0;
            // Example: with kokeshiStatus {2, 0, 3, 1}, tapping button 0 and then button 3 finds
            // oldPos 1 and newPos 2, and the swap gives {2, 3, 0, 1}.
            for (int i = 0; i < ApplicationController.kokeshiStatus.Length; i++) {
                if (ApplicationController.kokeshiStatus[i] == m_FirstTapButtonNo) {
                    oldPos = i;
                }
                if (ApplicationController.kokeshiStatus[i] == _buttonNo) {
                    newPos = i;
                }
            }

            int tmp = ApplicationController.kokeshiStatus[oldPos];
            ApplicationController.kokeshiStatus[oldPos] = ApplicationController.kokeshiStatus[newPos];
            ApplicationController.kokeshiStatus[newPos] = tmp;
            SetKokeshiImage();

            // Every image is dropped back, not only the lifted one, so no slot stays raised after
            // a swap.
            for (int i = 0; i < m_Image311Obj.Length; i++) {
                m_Image311Obj[i].transform.localPosition = new Vector3(0f, 0f, 0f);
            }
            CheckAngo();
        }
    }

    private void CheckAngo() {
        if ((ApplicationController.kokeshiStatus[0] == KOKESHI_RED) &&
            (ApplicationController.kokeshiStatus[1] == KOKESHI_PURPLE) &&
            (ApplicationController.kokeshiStatus[2] == KOKESHI_GREEN) &&
            (ApplicationController.kokeshiStatus[3] == KOKESHI_YELLOW)) {
            // 解錠
            m_LockImageObj.SendMessage("UnlockKey");
            ApplicationController.eventInfo[Const.Event.SHIKAKE4] = Const.EventInfo.ON;
            GameObject.FindWithTag("GameController").SendMessage("SaveEventInfo");
        }
    }

	public void OnButton2 () {
        ButtonProc(1);
    }
    
    public void OnButton3 () {
        ButtonProc(2);
    }

	public void OnButton4 () {
        ButtonProc(3);
    }
}
