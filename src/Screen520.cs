/*
 * Toggles the lantern light between white and blue, persisting it in PlayerPrefs. Screen600 reads
 * this light.
 */
using UnityEngine;

public class Screen520 : MonoBehaviour {

    public GameObject m_Image521Obj;

    void Start() {
        // Any stored value other than WHITE shows the blue overlay and toggles back to WHITE.
        if (ApplicationController.andonLight == Const.AndonLight.WHITE) {
            m_Image521Obj.SetActive(false);
        } else {
            m_Image521Obj.SetActive(true);
        }
    }

    public void OnLightButton() {

        GameObject.FindWithTag("AudioMixerController").SendMessage("PlayButtonTapSound");

        if (ApplicationController.andonLight == Const.AndonLight.WHITE) {
            m_Image521Obj.SetActive(true);
            ApplicationController.andonLight = Const.AndonLight.BLUE;
            SaveAndonLight();
        } else {
            m_Image521Obj.SetActive(false);
            ApplicationController.andonLight = Const.AndonLight.WHITE;
            SaveAndonLight();
        }
    }

    void SaveAndonLight() {
        PlayerPrefs.SetInt(Const.PlayerPrefsKey.AndonLight, ApplicationController.andonLight);
        PlayerPrefs.Save();
    }
}
