/*
 * Runs a three-dial puzzle whose positions live in the shared ApplicationController fields
 * tokei0pos, tokei4pos and tokei8pos, each cycling from 0 to 11. Start draws each dial's sprite
 * from those positions, or the fixed sprites 0, 4 and 8 once SHIKAKE1 is ON, and lights only the
 * m_SujiObj entries at the three stored positions. Each of the three buttons advances its own
 * position, redraws its sprite, updates the markers through DispSuji and then calls CheckNo.
 * CheckNo unlocks, sets SHIKAKE1 and saves when the positions read 0, 4, 8, after which every
 * button returns at once.
 */
using UnityEngine;
using UnityEngine.UI;

public class Screen220 : MonoBehaviour {
    public Image m_Image220a;
    public Image m_Image220b;
    public Image m_Image220c;

    /// <summary>
    /// Each sprite array is indexed by a position from 0 to 11, so all twelve slots of each array
    /// must be filled in the Inspector.
    /// </summary>
    public Sprite[]   m_Image220aSprite = new Sprite[12];
    public Sprite[]   m_Image220bSprite = new Sprite[12];
    public Sprite[]   m_Image220cSprite = new Sprite[12];

    /// <summary>
    /// One marker object per position, indexed the same way as the sprite arrays.
    /// </summary>
    public GameObject[] m_SujiObj = new GameObject[12];

    public GameObject m_LockImageObj;

    void Start()
    {
        if (ApplicationController.eventInfo[Const.Event.SHIKAKE1] == Const.EventInfo.OFF) {
            m_Image220a.sprite = m_Image220aSprite[ApplicationController.tokei0pos];
            m_Image220b.sprite = m_Image220bSprite[ApplicationController.tokei4pos];
            m_Image220c.sprite = m_Image220cSprite[ApplicationController.tokei8pos];
        } else {
            // Solved state: the sprites match the 0, 4, 8 answer whatever positions are stored.
            m_Image220a.sprite = m_Image220aSprite[0];
            m_Image220b.sprite = m_Image220bSprite[4];
            m_Image220c.sprite = m_Image220cSprite[8];
        }
        // Every marker is hidden first, so only the markers at the three stored positions end up
        // lit.
        for (int i = 0; i < m_SujiObj.Length; i++) {
            m_SujiObj[i].SetActive(false);
        }
        m_SujiObj[ApplicationController.tokei0pos].SetActive(true);
        m_SujiObj[ApplicationController.tokei4pos].SetActive(true);
        m_SujiObj[ApplicationController.tokei8pos].SetActive(true);

  }

    public void OnButtonMaru() {
        if (ApplicationController.eventInfo[Const.Event.SHIKAKE1] == Const.EventInfo.ON) {
            return;
        }
        ApplicationController.tokei0pos++;
        // Wraps 11 back to 0; the other two buttons apply the same rule to their own positions.
        if (ApplicationController.tokei0pos > 11) {
            ApplicationController.tokei0pos = 0;
        }
        m_Image220a.sprite = m_Image220aSprite[ApplicationController.tokei0pos];
        DispSuji(ApplicationController.tokei0pos);
        CheckNo();
    }

    private void DispSuji(int _pos)
    {
        m_SujiObj[_pos].SetActive(true);
        // Steps back to the position this dial held before the increment, with 0 wrapping to 11.
        // For example, a move from 11 to 0 checks position 11.
        _pos--;
        if (_pos < 0) {
            _pos = 11;
        }
        // The old position's marker stays lit if any of the three dials still sits there;
        // otherwise it is hidden.
        if ((ApplicationController.tokei0pos == _pos) ||
            (ApplicationController.tokei4pos == _pos) ||
            (ApplicationController.tokei8pos == _pos)) {
        } else {
            m_SujiObj[_pos].SetActive(false);
        }
    }

    private void CheckNo() {
        // The tap sound plays on every accepted press, before the answer is tested.
        GameObject.FindWithTag("AudioMixerController").SendMessage("PlayButtonTapSound");
        if ((ApplicationController.tokei0pos == 0) &&
            (ApplicationController.tokei4pos == 4) &&
            (ApplicationController.tokei8pos == 8)) {
            m_LockImageObj.SendMessage("UnlockKey");
            ApplicationController.eventInfo[Const.Event.SHIKAKE1] = Const.EventInfo.ON;
            GameObject.FindWithTag("GameController").SendMessage("SaveEventInfo");
        }
    }

    public void OnButtonShikaku() {
        if (ApplicationController.eventInfo[Const.Event.SHIKAKE1] == Const.EventInfo.ON) {
            return;
        }
        ApplicationController.tokei4pos++;
        if (ApplicationController.tokei4pos > 11) {
            ApplicationController.tokei4pos = 0;
        }
        m_Image220b.sprite = m_Image220bSprite[ApplicationController.tokei4pos];
        DispSuji(ApplicationController.tokei4pos);
        CheckNo();
    }

    public void OnButtonHakkaku() {
        if (ApplicationController.eventInfo[Const.Event.SHIKAKE1] == Const.EventInfo.ON) {
            return;
        }
        ApplicationController.tokei8pos++;
        if (ApplicationController.tokei8pos > 11) {
            ApplicationController.tokei8pos = 0;
        }
        m_Image220c.sprite = m_Image220cSprite[ApplicationController.tokei8pos];
        DispSuji(ApplicationController.tokei8pos);
        CheckNo();
    }
}
