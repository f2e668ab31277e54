/*
 * Shows a shoji screen that can be opened or closed, saving the state in PlayerPrefs. Which images
 * appear depends on the lantern light set in Screen520. The closed view also makes hint SHIKAKE18
 * (white light) or SHIKAKE20 (blue light) available the first time it is seen that way. The open
 * view reflects SHIKAKE9 through m_Image603aObj.
 */
using UnityEngine;

public class Screen600 : MonoBehaviour {

    public GameObject m_CloseObj; // しまっている状態
    public GameObject m_OpenObj; // ひらいている状態

    public GameObject m_Image600Obj; // 障子作成画像を見るボタン
    public GameObject m_Image602Obj; // 青い障子作成画像を見るボタン

    public GameObject m_Image601Obj; // 通常の影絵
    public GameObject m_Image603Obj; // 青い影絵
    public GameObject m_Image603aObj; // 次の小部屋に行っているか

    void Start() {
        if (ApplicationController.shojiOpen == Const.Shoji.CLOSE) {
            DispCloseShoji();
        } else {
            DispOpenShoji();
        }
    }

    // しまっている障子
    private void DispCloseShoji() {
        m_CloseObj.SetActive(true);
        m_OpenObj.SetActive(false);
        m_Image603aObj.SetActive(false);

        // Both view buttons are hidden first so that only the one matching the light is shown.
        m_Image600Obj.SetActive(false);
        m_Image602Obj.SetActive(false);

        // Viewing the blue version is what enables the Screen460 puzzle's hint check.
        if (ApplicationController.andonLight == Const.AndonLight.BLUE) {
            m_Image602Obj.SetActive(true);
            if (ApplicationController.hintInfo[Const.Hint.SHIKAKE20] == Const.HintInfo.OFF ) {
                ApplicationController.hintInfo[Const.Hint.SHIKAKE20] = Const.HintInfo.ON;
                GameObject.FindWithTag("GameController").SendMessage("SaveHintInfo");
            }
        } else {
            m_Image600Obj.SetActive(true);
            if (ApplicationController.hintInfo[Const.Hint.SHIKAKE18] == Const.HintInfo.OFF ) {
                ApplicationController.hintInfo[Const.Hint.SHIKAKE18] = Const.HintInfo.ON;
                GameObject.FindWithTag("GameController").SendMessage("SaveHintInfo");
            }
        }
    }

    // ひらいている障子
    private void DispOpenShoji() {
        m_CloseObj.SetActive(false);
        m_OpenObj.SetActive(true);

        if (ApplicationController.eventInfo[Const.Event.SHIKAKE9] == Const.EventInfo.OFF) {
            m_Image603aObj.SetActive(false);
        } else {
            m_Image603aObj.SetActive(true);
        }

        // The same hide-then-show order leaves exactly one shadow image active.
        m_Image601Obj.SetActive(false);
        m_Image603Obj.SetActive(false);
        if (ApplicationController.andonLight == Const.AndonLight.BLUE) {
            m_Image603Obj.SetActive(true);
        } else {
            m_Image601Obj.SetActive(true);
        }
    }

    public void OnShojiButton() {
        GameObject.FindWithTag("AudioMixerController").SendMessage("PlayHusumaSound");
        if (ApplicationController.shojiOpen == Const.Shoji.CLOSE) {
            ApplicationController.shojiOpen = Const.Shoji.OPEN;
            // The new state is saved before the view is redrawn.
            SaveShoji();
            DispOpenShoji();
        } else {
            ApplicationController.shojiOpen = Const.Shoji.CLOSE;
            SaveShoji();
            DispCloseShoji();
        }
    }

    void SaveShoji() {
        PlayerPrefs.SetInt(Const.PlayerPrefsKey.ShojiOpen, ApplicationController.shojiOpen);
        PlayerPrefs.Save();
    }
}
