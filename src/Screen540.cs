/*
 * Handles lighting a sparkler here. Each use with the sparkler selected consumes one from the
 * saved count, sets SHIKAKE15 on the first use, removes the item when none remain, and shows the
 * sparkler board. The candle effect frames in on start and out on back.
 */
using UnityEngine;

public class Screen540 : MonoBehaviour {

    void Start() {
        GameObject.FindWithTag("EffectController").SendMessage("FrameInCandleEffect");
    }

    public void OnUseItemButton() {

        if (ApplicationController.itemInfo[Const.Item.HANABI] != Const.ItemInfo.SELECT_ITEM) {
            return;
        }

        // The flag is saved only once, but a sparkler is consumed on every use.
        if (ApplicationController.eventInfo[Const.Event.SHIKAKE15] == Const.EventInfo.OFF) {
            // Toのフラグをonにする
            ApplicationController.eventInfo[Const.Event.SHIKAKE15] = Const.EventInfo.ON;
            GameObject.FindWithTag("GameController").SendMessage("SaveEventInfo");
        }

        // 花火の本数を一本へらす
        ApplicationController.senkoHanabiCount--;
        PlayerPrefs.SetInt(Const.PlayerPrefsKey.SenkoHanabi, ApplicationController.senkoHanabiCount);
        PlayerPrefs.Save();

        //花火をけす
        if (ApplicationController.senkoHanabiCount <= 0) {
            GameObject.FindWithTag("GameController").SendMessage("DeleteItem", Const.Item.HANABI);
        }

        GameObject.FindWithTag("UIController").SendMessage("DispEventSenkoHanabiBoard");
    }

    public void OnBackButon() {
        GameObject.FindWithTag("EffectController").SendMessage("FrameOutCandleEffect");
        GameObject.FindWithTag("PanelWall1").SendMessage("OnScreenButton", Const.Screen.SCREEN_510);
    }
}
