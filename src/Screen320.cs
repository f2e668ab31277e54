/*
 * Lets the player fit the selected SAKURA_PARTS item into a left slot and a right slot, tracked by
 * SHIKAKE22 and SHIKAKE23. Start restores the two images from those flags and hides
 * m_Button321Obj. When a side's flag is OFF and the item is selected, that side's button plays a
 * sound, sends PutItem to the GameController, sets and saves the flag, and calls CheckUnlock.
 * CheckUnlock unlocks and sets SHIKAKE7 once both flags are ON, and only then shows
 * m_Button321Obj.
 */
using UnityEngine;

public class Screen320 : MonoBehaviour {
    public GameObject m_Image320aObj;
    public GameObject m_Image320bObj;
    public GameObject m_Button321Obj;

    public GameObject m_LockImageObj;
	
    void Start()
    {
        // 最初はなしにしておく
        m_Image320aObj.SetActive(false);
        m_Image320bObj.SetActive(false);

        // 左桜
        if (ApplicationController.eventInfo[Const.Event.SHIKAKE22] == Const.EventInfo.ON) {
            m_Image320aObj.SetActive(true);
        }

        // 右桜
        if (ApplicationController.eventInfo[Const.Event.SHIKAKE23] == Const.EventInfo.ON) {
            m_Image320bObj.SetActive(true);
        }

        // 最初は使わないようにしておく
        m_Button321Obj.SetActive(false);
    }

    public void OnHidariButton() {
        // すでにつけている場合は何もしない
        if (ApplicationController.eventInfo[Const.Event.SHIKAKE22] == Const.EventInfo.ON) {
            return;
        }

        // Nothing happens unless SAKURA_PARTS is the selected item, so a tap with no item selected
        // plays no sound.
        if (ApplicationController.itemInfo[Const.Item.SAKURA_PARTS] == Const.ItemInfo.SELECT_ITEM) {
            GameObject.FindWithTag("AudioMixerController").SendMessage("PlayButtonTapSound");
            // 選択アイテムを外す
            GameObject.FindWithTag("GameController").SendMessage("PutItem", Const.Item.SAKURA_PARTS);
            PutHidari();
        }
    }

    private void PutHidari() {
        m_Image320aObj.SetActive(true);
        ApplicationController.eventInfo[Const.Event.SHIKAKE22] = Const.EventInfo.ON;
        GameObject.FindWithTag("GameController").SendMessage("SaveEventInfo");

        CheckUnlock();
    }

    /// <summary>
    /// Runs after either side is placed, so whichever side is filled second triggers the unlock.
    /// </summary>
    private void CheckUnlock() {
        if (ApplicationController.eventInfo[Const.Event.SHIKAKE7] == Const.EventInfo.ON) {
            // すでに解錠済みの場合は何もしない
            return;
        }
        if ((ApplicationController.eventInfo[Const.Event.SHIKAKE22] == Const.EventInfo.ON) &&
            (ApplicationController.eventInfo[Const.Event.SHIKAKE23] == Const.EventInfo.ON)) {
            // 解錠
            m_LockImageObj.SendMessage("UnlockKey");
            // SaveEventInfo runs again here, after both the side flag and SHIKAKE7 have been set.
            ApplicationController.eventInfo[Const.Event.SHIKAKE7] = Const.EventInfo.ON;
            GameObject.FindWithTag("GameController").SendMessage("SaveEventInfo");
            // シカケに進むボタンを出現させる
            m_Button321Obj.SetActive(true);
        }
    }

    public void OnMigiButton() {
        // すでにつけている場合は何もしない
        if (ApplicationController.eventInfo[Const.Event.SHIKAKE23] == Const.EventInfo.ON) {
            return;
        }

        if (ApplicationController.itemInfo[Const.Item.SAKURA_PARTS] == Const.ItemInfo.SELECT_ITEM) {
            GameObject.FindWithTag("AudioMixerController").SendMessage("PlayButtonTapSound");
            // 選択アイテムを外す
            GameObject.FindWithTag("GameController").SendMessage("PutItem", Const.Item.SAKURA_PARTS);
            PutMigi();
        }
    }
    
    /// <summary>
    /// Mirrors PutHidari for the right slot. The flag must be set before CheckUnlock runs, because
    /// CheckUnlock reads both flags.
    /// </summary>
    private void PutMigi() {
        m_Image320bObj.SetActive(true);
        ApplicationController.eventInfo[Const.Event.SHIKAKE23] = Const.EventInfo.ON;
        GameObject.FindWithTag("GameController").SendMessage("SaveEventInfo");

        CheckUnlock();
    }
}
