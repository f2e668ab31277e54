/*
 * Handles using the wind chime item. The first use marks SHIKAKE9, removes the item, plays and
 * starts the chime sound, and opens hint SHIKAKE17. Later taps only open an overlay.
 */
using UnityEngine;

public class Screen530 : MonoBehaviour {

    public GameObject m_Image530aObj;
    public GameObject m_Image531Obj;

    void Start() {

        // 次の小部屋に行った場合
        if (ApplicationController.eventInfo[Const.Event.SHIKAKE9] == Const.EventInfo.OFF) {
            m_Image530aObj.SetActive(false);
        } else {
            m_Image530aObj.SetActive(true);
        }

        m_Image531Obj.SetActive(false);
    }

    public void OnUseItemButton() {

        // Once the event is done, tapping opens the overlay instead of reusing the item.
        // OnImage531BackButton closes it.
        if (ApplicationController.eventInfo[Const.Event.SHIKAKE9] == Const.EventInfo.ON) {
            m_Image531Obj.SetActive(true);
            return;
        }

        // アイテムが選択されているかチェック
        if (ApplicationController.itemInfo[Const.Item.HURIN] == Const.ItemInfo.SELECT_ITEM) {

            m_Image530aObj.SetActive(true);

            // 影絵が次の小部屋に行く
            ApplicationController.eventInfo[Const.Event.SHIKAKE9] = Const.EventInfo.ON;
            GameObject.FindWithTag("GameController").SendMessage("SaveEventInfo");

            // 使用されたアイテムを消す
            GameObject.FindWithTag("GameController").SendMessage("DeleteItem", Const.Item.HURIN);

            // 風鈴の音を鳴らす
            GameObject.FindWithTag("AudioMixerController").SendMessage("PlayFurinSound");
            GameObject.FindWithTag("GameController").SendMessage("StartFurinSound");

            // 風林を使ったHintを見れるようにする
            if (ApplicationController.hintInfo[Const.Hint.SHIKAKE17] == Const.HintInfo.OFF ) {
                ApplicationController.hintInfo[Const.Hint.SHIKAKE17] = Const.HintInfo.ON;
                GameObject.FindWithTag("GameController").SendMessage("SaveHintInfo");
            }
        }
    }

    public void OnBackButton() {

        // Returns to SCREEN_510 if that was the previous screen. Every other origin returns to
        // SCREEN_500.
        if (ApplicationController.beforeScreenNo == Const.Screen.SCREEN_510) {
            GameObject.FindWithTag("PanelWall1").SendMessage("OnScreenButton", Const.Screen.SCREEN_510);
        } else {
            GameObject.FindWithTag("PanelWall1").SendMessage("OnScreenButton", Const.Screen.SCREEN_500);
        }
    }

    public void OnImage531BackButton() {
        m_Image531Obj.SetActive(false);
    }
}
