/*
 * Handles using the scoop net on this view. The first use sets SHIKAKE11, swaps the net for the
 * handle item and hides the image. Later uses do nothing.
 */
using UnityEngine;

public class Screen550 : MonoBehaviour {

    public GameObject m_Image550aObj;

    void Start() {
        if (ApplicationController.eventInfo[Const.Event.SHIKAKE11] == Const.EventInfo.OFF) {
            m_Image550aObj.SetActive(true);
        } else {
            m_Image550aObj.SetActive(false);
        }
    }

    public void OnUseItemButton() {

        if (ApplicationController.eventInfo[Const.Event.SHIKAKE11] == Const.EventInfo.ON) {
            return;
        }

        // アイテムが選択されているかチェック
        if (ApplicationController.itemInfo[Const.Item.TAMAAMI] == Const.ItemInfo.SELECT_ITEM) {

            // Toのフラグをonにする
            ApplicationController.eventInfo[Const.Event.SHIKAKE11] = Const.EventInfo.ON;
            GameObject.FindWithTag("GameController").SendMessage("SaveEventInfo");

            // 玉網をけす
            GameObject.FindWithTag("GameController").SendMessage("DeleteItem", Const.Item.TAMAAMI);

            // とってが手に入る
            GameObject.FindWithTag("GameController").SendMessage("GetItem", Const.Item.TOTTE);
            m_Image550aObj.SetActive(false);
        }
    }

    public void OnBackButton() {

        if (ApplicationController.beforeScreenNo == Const.Screen.SCREEN_510) {
            GameObject.FindWithTag("PanelWall1").SendMessage("OnScreenButton", Const.Screen.SCREEN_510);
        } else {
            GameObject.FindWithTag("PanelWall1").SendMessage("OnScreenButton", Const.Screen.SCREEN_500);
        }
    }

}
