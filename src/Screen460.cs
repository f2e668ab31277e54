/*
 * Runs a four-slot swap puzzle over the shared ApplicationController.omenStatus array, where each
 * slot shows the sprite picked by the value it holds. A first tap raises the slot holding the
 * tapped value. A second tap swaps the two values, redraws every slot and lowers them. The OMEN
 * item gates the white slot: while that item is selected, tapping the value held there uses up the
 * item and makes the white image visible. The puzzle is solved only once that has happened.
 */
using UnityEngine;
using UnityEngine.UI;

public class Screen460 : MonoBehaviour {

    public GameObject m_LockImageObj;
    public GameObject m_Image460aObj;
    /// <summary>
    /// Slot images are indexed by the OMEN_ constants. Slot p draws its sprite from its own array
    /// (b, c, d, e in order), indexed by omenStatus[p], so every stored value must be 0 to 3.
    /// </summary>
    public GameObject[] m_Image460Obj = new GameObject[4];
    public Sprite[] m_Image460bSprite = new Sprite[4];
    public Sprite[] m_Image460cSprite = new Sprite[4];
    public Sprite[] m_Image460dSprite = new Sprite[4];
    public Sprite[] m_Image460eSprite = new Sprite[4];

    Image[] m_Image460 = new Image[4];

    /// <summary>
    /// These serve both as slot indices and as the values stored in omenStatus. A slot is in place
    /// when it holds its own index.
    /// </summary>
    const int OMEN_BLACK  = 0;
    const int OMEN_YELLOW = 1;
    const int OMEN_RED    = 2;
    const int OMEN_WHITE  = 3;

    /// <summary>
    /// Offset set as localPosition on the slot picked by the first tap. Resetting to zero lowers it
    /// again.
    /// </summary>
    Vector3 m_UpPos = new Vector3(0.0f, 100.0f, 0.0f);
    /// <summary>
    /// True between the first and second tap of a swap. m_FirstTapButtonNo holds the value picked
    /// by the first tap.
    /// </summary>
    bool  m_OnFirstTap;
    int   m_FirstTapButtonNo;

    // Use this for initialization
    void Start () {

        if (ApplicationController.itemInfo[Const.Item.HANABI] == Const.ItemInfo.NO_ITEM) {
            m_Image460aObj.SetActive(true);
        } else {
            m_Image460aObj.SetActive(false);
        }

        for (int i = 0; i < m_Image460Obj.Length; i++) {
            m_Image460[i] = m_Image460Obj[i].GetComponent<Image>();
        }
        SetOmenImage();
        // The white slot stays fully transparent until the OMEN item has been deleted. Using the
        // item sets its alpha to 255.
        if (ApplicationController.itemInfo[Const.Item.OMEN] != Const.ItemInfo.DELETE_ITEM) {
            m_Image460[OMEN_WHITE].color = new Color32(255, 255, 255,   0);
        }
    }

    void SetOmenImage() {
        m_Image460[OMEN_BLACK].sprite  = m_Image460bSprite[ApplicationController.omenStatus[OMEN_BLACK]];
        m_Image460[OMEN_YELLOW].sprite = m_Image460cSprite[ApplicationController.omenStatus[OMEN_YELLOW]];
        m_Image460[OMEN_RED].sprite    = m_Image460dSprite[ApplicationController.omenStatus[OMEN_RED]];
        m_Image460[OMEN_WHITE].sprite  = m_Image460eSprite[ApplicationController.omenStatus[OMEN_WHITE]];
    }

    public void OnButton1() {

        ButtonProc(OMEN_BLACK);
    }

    /// <summary>
    /// Button numbers name values, not slots: the slot acted on is whichever one currently holds
    /// that value in omenStatus.
    /// </summary>
    void ButtonProc(int _buttonNo) {

        if (ApplicationController.eventInfo[Const.Event.SHIKAKE20] == Const.EventInfo.ON) {
            return;
        }

        // アイテムが選択されているかチェック
        if (ApplicationController.itemInfo[Const.Item.OMEN] == Const.ItemInfo.SELECT_ITEM) {

            // 白は関係なし
            if (ApplicationController.omenStatus[OMEN_WHITE] == _buttonNo) {

                // Using the item cancels any pending first tap and lowers all slots. The puzzle
                // can then already be solved if the order is right.
                GameObject.FindWithTag("AudioMixerController").SendMessage("PlayButtonTapSound");
                m_Image460[OMEN_WHITE].color = new Color32(255, 255, 255, 255);
                GameObject.FindWithTag("GameController").SendMessage("DeleteItem", Const.Item.OMEN);
                m_OnFirstTap = false;
                for (int i = 0; i < m_Image460Obj.Length; i++) {
                    m_Image460Obj[i].transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
                }
                CheckAngo();
                return;
            }
        }

        // アイテムを使ったあとは関係なし
        if (ApplicationController.omenStatus[OMEN_WHITE] == _buttonNo &&
            ApplicationController.itemInfo[Const.Item.OMEN] != Const.ItemInfo.DELETE_ITEM &&
            !m_OnFirstTap) {
            // Before the item is used, the value in the white slot cannot start a swap. It can
            // still be the second tap, which moves a new value into the white slot.
            return;
        }

        GameObject.FindWithTag("AudioMixerController").SendMessage("PlayButtonTapSound");

        if (!m_OnFirstTap) {

            m_OnFirstTap = true;
            m_FirstTapButtonNo = _buttonNo;
            // Example: if omenStatus is {2,0,1,3} and button 1 is tapped, slot 2 is raised.
            for (int i = 0; i < ApplicationController.omenStatus.Length; i++) {
                if (ApplicationController.omenStatus[i] == m_FirstTapButtonNo) {
                    m_Image460Obj[i].transform.localPosition = m_UpPos;
                    break;
                }
            }

        } else {

            m_OnFirstTap = false;

            // 【m_FirstTapButtonNoと_buttonNoの位置を交換する】
            int theFirstNo = 0;
            int theSecondNo = 0;
            // If both taps name the same value, both indices are equal and the swap changes
            // nothing but lowering the image.
            for (int i = 0; i < ApplicationController.omenStatus.Length; i++) {
                if (ApplicationController.omenStatus[i] == m_FirstTapButtonNo) {
                    theFirstNo = i;
                }
                if (ApplicationController.omenStatus[i] == _buttonNo) {
                    theSecondNo = i;
                }
            }
            // Example: with {2,0,1,3} and taps 2 then 3, slots 0 and 3 trade values, giving
            // {3,0,1,2}.
            int temp = ApplicationController.omenStatus[theFirstNo];
            ApplicationController.omenStatus[theFirstNo] = ApplicationController.omenStatus[theSecondNo];
            ApplicationController.omenStatus[theSecondNo] = temp;
            SetOmenImage();

            for (int i = 0; i < m_Image460Obj.Length; i++) {
                m_Image460Obj[i].transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
            }

            CheckAngo();
        }
    }

    // 個別に替える
    void SetOmenImage(int _idx) {
        // Redraws a single slot. Any index other than 0, 1 or 2 uses the white sprite array.
        if (_idx == OMEN_BLACK) {
            m_Image460[_idx].sprite = m_Image460bSprite[ApplicationController.omenStatus[_idx]];
        } else if (_idx == OMEN_YELLOW) {
            m_Image460[_idx].sprite = m_Image460cSprite[ApplicationController.omenStatus[_idx]];
        } else if (_idx == OMEN_RED) {
            m_Image460[_idx].sprite = m_Image460dSprite[ApplicationController.omenStatus[_idx]];
        } else {
            m_Image460[_idx].sprite = m_Image460eSprite[ApplicationController.omenStatus[_idx]];
        }
    }

    /// <summary>
    /// The hint check relies on Screen600, which turns hint SHIKAKE20 on when the closed shoji is
    /// shown under the blue light.
    /// </summary>
    void CheckAngo() {

        if (ApplicationController.hintInfo[Const.Hint.SHIKAKE20] == Const.HintInfo.OFF ) {
            return;
        }

        // アイテムを使ったあとは関係なし
        if (ApplicationController.itemInfo[Const.Item.OMEN] != Const.ItemInfo.DELETE_ITEM) {
            return;
        }

        if (ApplicationController.omenStatus[OMEN_BLACK]  == OMEN_BLACK &&
            ApplicationController.omenStatus[OMEN_YELLOW] == OMEN_YELLOW &&
            ApplicationController.omenStatus[OMEN_RED]    == OMEN_RED &&
            ApplicationController.omenStatus[OMEN_WHITE]  == OMEN_WHITE) {

            m_LockImageObj.SendMessage("UnlockKey");

            //　正解したFlagを保存する
            ApplicationController.eventInfo[Const.Event.SHIKAKE20] = Const.EventInfo.ON;
            GameObject.FindWithTag("GameController").SendMessage("SaveEventInfo");
        }
    }

    public void OnButton2() {

        ButtonProc(OMEN_YELLOW);
    }

    public void OnButton3() {

        ButtonProc(OMEN_RED);
    }

    public void OnButton4() {

        ButtonProc(OMEN_WHITE);
    }
    
}
