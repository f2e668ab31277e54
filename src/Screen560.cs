/*
 * Runs a five-target shuriken puzzle. Each tap with the shuriken selected marks that target
 * thrown, swaps its image and saves all states. When all five are thrown, the lock opens,
 * SHIKAKE14 is saved and the shuriken item is removed.
 */
using UnityEngine;

public class Screen560 : MonoBehaviour {

    public GameObject m_LockImageObj;

    public GameObject[] m_Image560aObj = new GameObject[5];
    public GameObject[] m_Image560bObj = new GameObject[5];

    void Start() {

        for (int i = 0; i < ApplicationController.throwShuriken.Length; i++) {
            if (ApplicationController.throwShuriken[i] == Const.ThrowShuriken.NO_THROW) {
                m_Image560aObj[i].SetActive(true);
                m_Image560bObj[i].SetActive(false);
            } else {
                m_Image560aObj[i].SetActive(false);
                m_Image560bObj[i].SetActive(true);
            }
        }
    }

    public void OnThrowButton1() {
        ButtonProc(0);
    }

    void ButtonProc(int _buttonNo) {

        // The guards run in order: already solved, target already hit, and item not selected. The
        // throw sound plays only when all three pass.
        if (ApplicationController.eventInfo[Const.Event.SHIKAKE14] == Const.EventInfo.ON) {
            return;
        }

        // 投げていた場合
        if (ApplicationController.throwShuriken[_buttonNo] == Const.ThrowShuriken.THROW) {
            return;
        }

        // アイテムが選択されているかチェック
        if (ApplicationController.itemInfo[Const.Item.SHURIKEN] != Const.ItemInfo.SELECT_ITEM) {
            return;
        }

        GameObject.FindWithTag("AudioMixerController").SendMessage("PlayShurikenSound");

        m_Image560aObj[_buttonNo].SetActive(false);
        m_Image560bObj[_buttonNo].SetActive(true);
        ApplicationController.throwShuriken[_buttonNo] = Const.ThrowShuriken.THROW;

        // Saves the states as one string, each element's ToString joined in order with no
        // separator.
        string strThrowShuriken = ApplicationController.throwShuriken[0].ToString();
        for (int i = 1; i < ApplicationController.throwShuriken.Length; i++) {
            strThrowShuriken += ApplicationController.throwShuriken[i].ToString();
        }
        PlayerPrefs.SetString(Const.PlayerPrefsKey.ThrowShuriken, strThrowShuriken);
        PlayerPrefs.Save();

        // A target cannot be un-thrown, so this condition holds on the tap that throws the last
        // remaining target.
        if (ApplicationController.throwShuriken[0] == Const.ThrowShuriken.THROW &&
            ApplicationController.throwShuriken[1] == Const.ThrowShuriken.THROW &&
            ApplicationController.throwShuriken[2] == Const.ThrowShuriken.THROW &&
            ApplicationController.throwShuriken[3] == Const.ThrowShuriken.THROW &&
            ApplicationController.throwShuriken[4] == Const.ThrowShuriken.THROW) {

            m_LockImageObj.SendMessage("UnlockKey");

            //　正解したFlagを保存する
            ApplicationController.eventInfo[Const.Event.SHIKAKE14] = Const.EventInfo.ON;
            GameObject.FindWithTag("GameController").SendMessage("SaveEventInfo");

            // アイテムをけす
            GameObject.FindWithTag("GameController").SendMessage("DeleteItem", Const.Item.SHURIKEN);

        }
    }

    public void OnThrowButton2() {
        ButtonProc(1);
    }

    public void OnThrowButton3() {
        ButtonProc(2);
    }

    public void OnThrowButton4() {
        ButtonProc(3);
    }

    public void OnThrowButton5() {
        ButtonProc(4);
    }
}
