/*
 * Builds a view from saved progress alone, all within Start. Three objects are shown or hidden by
 * SHIKAKE22, SHIKAKE23 and SHIKAKE12, four images take their sprites from
 * ApplicationController.kokeshiStatus, and at most one of three panel objects is turned on. The
 * code reads the shared ApplicationController state but does not change it.
 */
using UnityEngine;
using UnityEngine.UI;

public class Screen300 : MonoBehaviour {
    public GameObject m_Image300aObj;
    public GameObject m_Image300bObj;
    public GameObject m_Image300cObj;

    public Image m_Image300d;
    public Image m_Image300e;
    public Image m_Image300f;
    public Image m_Image300g;

    /// <summary>
    /// Each array holds four sprites indexed by a kokeshiStatus value, so those values must stay
    /// within 0 to 3.
    /// </summary>
    public Sprite[] m_Image300dSprite = new Sprite[4];
    public Sprite[] m_Image300eSprite = new Sprite[4];
    public Sprite[] m_Image300fSprite = new Sprite[4];
    public Sprite[] m_Image300gSprite = new Sprite[4];
    
    public GameObject m_Image300hObj;
    public GameObject m_Image300iObj;
    public GameObject m_Image300jObj;

    void Start()
    {
        // さくら１
        if (ApplicationController.eventInfo[Const.Event.SHIKAKE22] == Const.EventInfo.OFF) {
            m_Image300aObj.SetActive(false);
        } else {
            m_Image300aObj.SetActive(true);
        }

        // さくら２
        if (ApplicationController.eventInfo[Const.Event.SHIKAKE23] == Const.EventInfo.OFF) {
            m_Image300bObj.SetActive(false);
        } else {
            m_Image300bObj.SetActive(true);
        }

        // 凹みの凹み部分
        if (ApplicationController.eventInfo[Const.Event.SHIKAKE12] == Const.EventInfo.OFF) {
            m_Image300cObj.SetActive(false);
        } else {
            m_Image300cObj.SetActive(true);
        }

        // 可愛いこけし表示
        if (ApplicationController.eventInfo[Const.Event.SHIKAKE4] == Const.EventInfo.OFF) {
            // While SHIKAKE4 is OFF, each image shows the value now stored in its slot, following
            // the order left by the swaps in Screen311.
            m_Image300d.sprite = m_Image300dSprite[ApplicationController.kokeshiStatus[0]];
            m_Image300e.sprite = m_Image300eSprite[ApplicationController.kokeshiStatus[1]];
            m_Image300f.sprite = m_Image300fSprite[ApplicationController.kokeshiStatus[2]];
            m_Image300g.sprite = m_Image300gSprite[ApplicationController.kokeshiStatus[3]];
        } else {
            // Once SHIKAKE4 is ON, the images are fixed to the solved order 0, 1, 2, 3, which is
            // the same order Screen311 checks for.
            m_Image300d.sprite = m_Image300dSprite[0];
            m_Image300e.sprite = m_Image300eSprite[1];
            m_Image300f.sprite = m_Image300fSprite[2];
            m_Image300g.sprite = m_Image300gSprite[3];
        }

        // パーツはめ込み可能パネルに変わる
        m_Image300hObj.SetActive(false);
        m_Image300iObj.SetActive(false);
        m_Image300jObj.SetActive(false);

        // All three panels are hidden just above, so this chain turns on at most one of them.
        // SHIKAKE19 takes priority over SHIKAKE18, and with neither flag ON all three stay hidden.
        if (ApplicationController.eventInfo[Const.Event.SHIKAKE19] == Const.EventInfo.ON) {
            // シカケ１９をクリアしていたらパーツをセットした状態でだす
            m_Image300iObj.SetActive(true);
        } else if (ApplicationController.eventInfo[Const.Event.SHIKAKE18] == Const.EventInfo.ON) {
            // シカケ１８をクリアしていてパーツ試していない場合、
            if (ApplicationController.itemInfo[Const.Item.PIC_PARTS_GATTAI] == Const.ItemInfo.DELETE_ITEM) {
                // パーツを試した場合はパーツが１つなくなった状態を表示する
                m_Image300jObj.SetActive(true);
            } else {
                // パーツを試していない場合は３項目表示状態
                m_Image300hObj.SetActive(true);
            }
        }
    }
}
