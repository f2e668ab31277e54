/*
 * Handles the lock on screen 120. Once SHIKAKE8 is ON, the item button sends wall 1 back to screen
 * 100. Otherwise, with SHOJI_KEY selected, it unlocks, sets and saves SHIKAKE8, deletes the key,
 * shows image120a and stores shojiOpen as OPEN, so screen 100 draws its open layout. Any other
 * selection plays the lock sound.
 */
using UnityEngine;

public class Screen120 : MonoBehaviour
{
  /* === 変数 === */
  public GameObject m_LockImageObj;
  public GameObject m_Image120aObj;

  // Start is called before the first frame update
  void Start()
  {
    m_Image120aObj.SetActive(false);
  }

  public void OnItemButton()
  {
    if (ApplicationController.eventInfo[Const.Event.SHIKAKE8] == Const.EventInfo.ON) {
      GameObject.FindWithTag("PanelWall1").SendMessage("OnScreenButton", Const.Screen.SCREEN_100);
      return;
    }

    if (ApplicationController.itemInfo[Const.Item.SHOJI_KEY] == Const.ItemInfo.SELECT_ITEM) {
      m_LockImageObj.SendMessage("UnlockKey");
      ApplicationController.eventInfo[Const.Event.SHIKAKE8] = Const.EventInfo.ON;
      GameObject.FindWithTag("GameController").SendMessage("SaveEventInfo");
      GameObject.FindWithTag("GameController").SendMessage("DeleteItem", Const.Item.SHOJI_KEY);
      m_Image120aObj.SetActive(true);
      ApplicationController.shojiOpen = Const.Shoji.OPEN;
      PlayerPrefs.SetInt(Const.PlayerPrefsKey.ShojiOpen, ApplicationController.shojiOpen);
      PlayerPrefs.Save();
    } else {
      GameObject.FindWithTag("AudioMixerController").SendMessage("PlayLockKeySound");
    }

  }

}
