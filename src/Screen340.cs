/*
 * Handles two buttons. Using the selected TOTTE item works once: it sets SHIKAKE12, saves, deletes
 * the item and sends OnScreenButton with 342 to the PanelWall3 object. The black button plays a
 * tap sound and flashes m_Image342bObj for 0.05 seconds through a coroutine.
 */
using UnityEngine;
using System.Collections;

public class Screen340 : MonoBehaviour {
    public GameObject m_Image340aObj;
    public GameObject m_Image342bObj;

    void Start()
    {
        m_Image340aObj.SetActive(false);
        m_Image342bObj.SetActive(false);
    }

    public void OnUseItemButton() {
        // 使用済みはボタンが動かない
        if (ApplicationController.eventInfo[Const.Event.SHIKAKE12] == Const.EventInfo.ON) {
            return;
        }
        // Acts only while TOTTE is the selected item; otherwise the tap does nothing.
        if (ApplicationController.itemInfo[Const.Item.TOTTE] == Const.ItemInfo.SELECT_ITEM) {
            m_Image340aObj.SetActive(true);
            ApplicationController.eventInfo[Const.Event.SHIKAKE12] = Const.EventInfo.ON;
            GameObject.FindWithTag("GameController").SendMessage("SaveEventInfo");
            GameObject.FindWithTag("GameController").SendMessage("DeleteItem", Const.Item.TOTTE);

            GameObject.FindWithTag("PanelWall3").SendMessage("OnScreenButton", 342);

        }
    }

    public void OnBlackButton()
    {
        GameObject.FindWithTag("AudioMixerController").SendMessage("PlayButtonTapSound");
        ButtonDown();
    }

    private void ButtonDown()
    {
        StartCoroutine(CoButtonDown());
    }

    /// <summary>
    /// Rapid taps start overlapping coroutines, and the image is hidden as soon as any one of them
    /// finishes its wait.
    /// </summary>
    private IEnumerator CoButtonDown()
    {
        m_Image342bObj.SetActive(true);
        yield return new WaitForSeconds(0.05f);
        m_Image342bObj.SetActive(false);
    }
}
