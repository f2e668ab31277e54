/*
 * Chooses between the star effect and the after-image according to the SHIKAKE9 flag.
 */
using UnityEngine;

public class Screen510 : MonoBehaviour {

    public GameObject m_Image510aObj;

    public GameObject m_ShinyStarEffectObj;

    void Start() {

        // 次の小部屋に行った場合
        if (ApplicationController.eventInfo[Const.Event.SHIKAKE9] == Const.EventInfo.OFF) {
            m_Image510aObj.SetActive(false);
            m_ShinyStarEffectObj.SetActive(true);
        } else {
            m_Image510aObj.SetActive(true);
            m_ShinyStarEffectObj.SetActive(false);
        }
    }
}
