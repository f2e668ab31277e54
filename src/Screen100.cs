/*
 * Draws screen 100 in a closed or open layout chosen from ApplicationController.shojiOpen. Start
 * picks the layout through SetShoji. Each Disp method activates its own root object, hides the
 * other, and sets its detail images from eventInfo flags and andonLight, so every redraw
 * recomputes them all from shared state. OnShojiButton flips shojiOpen, persists it to
 * PlayerPrefs, plays a sound and redraws.
 */
using UnityEngine;

public class Screen100 : MonoBehaviour {
  /* === 変数 === */
  public GameObject m_CloseObj;
  public GameObject m_OpenObj;
  public GameObject m_Image100aObj;
  public GameObject m_Image100bObj;
  public GameObject m_Image100cObj;
  public GameObject m_Image101aObj;
  public GameObject m_Image101bObj;
  public GameObject m_Image101cObj;
  public GameObject m_OpenShojiButtonObj;
  public GameObject m_ScreenButtonObj;

  // Start is called before the first frame update
  void Start()
  {
    SetShoji();
  }

  void SetShoji()
  {
    // Any value other than CLOSE draws the open layout.
    if (ApplicationController.shojiOpen == Const.Shoji.CLOSE) {
      DispCloseShoji();
    } else {
      DispOpenShoji();
    }
  }

  void DispCloseShoji()
  {
    m_CloseObj.SetActive(true);
    m_OpenObj.SetActive(false);

    // Until SHIKAKE8 is ON, the closed layout shows image100a and the screen button and keeps the
    // open-shoji button hidden; once it is ON, the two buttons swap.
    if (ApplicationController.eventInfo[Const.Event.SHIKAKE8] == Const.EventInfo.OFF) {
      m_Image100aObj.SetActive(true);
      m_OpenShojiButtonObj.SetActive(false);
      m_ScreenButtonObj.SetActive(true);
    } else {
      m_Image100aObj.SetActive(false);
      m_OpenShojiButtonObj.SetActive(true);
      m_ScreenButtonObj.SetActive(false);
    }

    if (ApplicationController.eventInfo[Const.Event.SHIKAKE14] == Const.EventInfo.OFF) {
      m_Image100bObj.SetActive(false);
    } else {
      m_Image100bObj.SetActive(true);
    }

    if (ApplicationController.andonLight == Const.AndonLight.BLUE) {
			m_Image100cObj.SetActive(true);
		} else {
			m_Image100cObj.SetActive(false);
		}

  }

  void DispOpenShoji()
  {
    m_CloseObj.SetActive(false);
    m_OpenObj.SetActive(true);

    if (ApplicationController.eventInfo[Const.Event.SHIKAKE14] == Const.EventInfo.OFF) {
      m_Image101aObj.SetActive(false);
    } else {
      m_Image101aObj.SetActive(true);
    }

    if (ApplicationController.andonLight == Const.AndonLight.BLUE) {
			m_Image101bObj.SetActive(true);
		} else {
			m_Image101bObj.SetActive(false);
		}

    if (ApplicationController.eventInfo[Const.Event.SHIKAKE9] == Const.EventInfo.OFF) {
      m_Image101cObj.SetActive(false);
    } else {
      m_Image101cObj.SetActive(true);
    }

  }

  public void OnShojiButton()
	{
		// The state is changed before SaveShoji, so the stored int is the new value. Any non-CLOSE
		// value switches to CLOSE.
		if (ApplicationController.shojiOpen == Const.Shoji.CLOSE) {
			ApplicationController.shojiOpen = Const.Shoji.OPEN;
      SaveShoji();
			GameObject.FindWithTag("AudioMixerController").SendMessage("PlayHusumaSound");
			DispOpenShoji();
		} else {
			ApplicationController.shojiOpen = Const.Shoji.CLOSE;
      SaveShoji();
			GameObject.FindWithTag("AudioMixerController").SendMessage("PlayHusumaSound");
			DispCloseShoji();
		}
	}

  void SaveShoji()
  {
    // PlayerPrefs.Save writes the value out immediately rather than waiting for the application to
    // quit.
    PlayerPrefs.SetInt(Const.PlayerPrefsKey.ShojiOpen, ApplicationController.shojiOpen);
		PlayerPrefs.Save();
  }

}
