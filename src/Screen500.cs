/*
 * Sets up a room view from saved progress. The SHIKAKE9 flag picks between the star effect and the
 * image shown after the shadow moves on. Each of the five shuriken slots shows its thrown or
 * unthrown image, and all show thrown once SHIKAKE14 is set. Start begins the candle effect and
 * the back button removes it before returning to SCREEN_100.
 */
using UnityEngine;

public class Screen500 : MonoBehaviour {

    public GameObject m_Image500aObj;

    public GameObject m_ShinyStarEffectObj;

    public GameObject[] m_Image500bObj = new GameObject[5];
    public GameObject[] m_Image500cObj = new GameObject[5];

    void Start() {

        // 次の小部屋に行った場合
        if (ApplicationController.eventInfo[Const.Event.SHIKAKE9] == Const.EventInfo.OFF) {
            m_Image500aObj.SetActive(false);
            m_ShinyStarEffectObj.SetActive(true);
        } else {
            m_Image500aObj.SetActive(true);
            m_ShinyStarEffectObj.SetActive(false);
        }

        // しゅりけんを投げている場合
        if (ApplicationController.eventInfo[Const.Event.SHIKAKE14] == Const.EventInfo.OFF) {
            // Slot i uses entry i of throwShuriken. The image arrays need at least as many entries
            // as that array.
            for (int i = 0; i < ApplicationController.throwShuriken.Length; i++) {
                if (ApplicationController.throwShuriken[i] == Const.ThrowShuriken.NO_THROW) {
                    m_Image500bObj[i].SetActive(true);
                    m_Image500cObj[i].SetActive(false);
                } else {
                    m_Image500bObj[i].SetActive(false);
                    m_Image500cObj[i].SetActive(true);
                }
            }
        } else {
            for (int i = 0; i < ApplicationController.throwShuriken.Length; i++) {
                m_Image500bObj[i].SetActive(false);
                m_Image500cObj[i].SetActive(true);
            }
        }
        GameObject.FindWithTag("EffectController").SendMessage("InitCandleEffect");
    }

    public void OnBackButton() {
        // The candle effect is removed before the screen switch.
        GameObject.FindWithTag("EffectController").SendMessage("DeleteCandleEffect");
        GameObject.FindWithTag("PanelWall1").SendMessage("OnScreenButton", Const.Screen.SCREEN_100);
    }

}
