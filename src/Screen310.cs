/*
 * Mirrors the view setup of Screen300 without the panel objects. Start shows or hides three
 * objects by SHIKAKE22, SHIKAKE23 and SHIKAKE12 and picks four sprites from kokeshiStatus, and
 * nothing runs after Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class Screen310 : MonoBehaviour {
    public GameObject m_Image310aObj;
    public GameObject m_Image310bObj;
    public GameObject m_Image310cObj;

    public Image m_Image310d;
    public Image m_Image310e;
    public Image m_Image310f;
    public Image m_Image310g;

    /// <summary>
    /// These arrays are indexed by kokeshiStatus values, so each needs four entries and the values
    /// must stay within 0 to 3.
    /// </summary>
    public Sprite[] m_Image310dSprite = new Sprite[4];
    public Sprite[] m_Image310eSprite = new Sprite[4];
    public Sprite[] m_Image310fSprite = new Sprite[4];
    public Sprite[] m_Image310gSprite = new Sprite[4];
    
    void Start()
    {
        // さくら１
        if (ApplicationController.eventInfo[Const.Event.SHIKAKE22] == Const.EventInfo.OFF) {
            m_Image310aObj.SetActive(false);
        } else {
            m_Image310aObj.SetActive(true);
        }

        // さくら２
        if (ApplicationController.eventInfo[Const.Event.SHIKAKE23] == Const.EventInfo.OFF) {
            m_Image310bObj.SetActive(false);
        } else {
            m_Image310bObj.SetActive(true);
        }

        // 凹みの凹み部分
        if (ApplicationController.eventInfo[Const.Event.SHIKAKE12] == Const.EventInfo.OFF) {
            m_Image310cObj.SetActive(false);
        } else {
            m_Image310cObj.SetActive(true);
        }

        // 可愛いこけし表示

        if (ApplicationController.eventInfo[Const.Event.SHIKAKE4] == Const.EventInfo.OFF) {
            // Unsolved: each image shows the sprite for whatever value now sits in its slot, as
            // left by the swaps in Screen311.
            m_Image310d.sprite = m_Image310dSprite[ApplicationController.kokeshiStatus[0]];
            m_Image310e.sprite = m_Image310eSprite[ApplicationController.kokeshiStatus[1]];
            m_Image310f.sprite = m_Image310fSprite[ApplicationController.kokeshiStatus[2]];
            m_Image310g.sprite = m_Image310gSprite[ApplicationController.kokeshiStatus[3]];
        } else {
            // Solved: the images are fixed to 0, 1, 2, 3, the same order Screen311 requires before
            // it sets SHIKAKE4.
            m_Image310d.sprite = m_Image310dSprite[0];
            m_Image310e.sprite = m_Image310eSprite[1];
            m_Image310f.sprite = m_Image310fSprite[2];
            m_Image310g.sprite = m_Image310gSprite[3];
        }
    }
}
