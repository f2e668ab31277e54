/*
 * Sets screen 200's three images from sprite arrays and shows or hides image200d by SHIKAKE16. The
 * zoom button asks the UIController object to show the book board.
 */
using UnityEngine;
using UnityEngine.UI;

public class Screen200 : MonoBehaviour
{
  /* === 変数 === */
  public GameObject m_Image200dObj;
  public Image m_Image200a;
  public Image m_Image200b;
  public Image m_Image200c;
  public Sprite[] m_Image200aSprite = new Sprite[12];
  public Sprite[] m_Image200bSprite = new Sprite[12];
  public Sprite[] m_Image200cSprite = new Sprite[12];

  // Start is called before the first frame update
  void Start()
  {
    // While SHIKAKE1 is OFF, the sprites follow tokei0pos, tokei4pos and tokei8pos, which must be
    // valid indices (0 to 11 at the default length of 12). Once the flag is ON, they are fixed at
    // 0, 4 and 8.
    if (ApplicationController.eventInfo[Const.Event.SHIKAKE1] == Const.EventInfo.OFF) {
      m_Image200a.sprite = m_Image200aSprite[ApplicationController.tokei0pos];
      m_Image200b.sprite = m_Image200bSprite[ApplicationController.tokei4pos];
      m_Image200c.sprite = m_Image200cSprite[ApplicationController.tokei8pos];
    } else {
      m_Image200a.sprite = m_Image200aSprite[0];
      m_Image200b.sprite = m_Image200bSprite[4];
      m_Image200c.sprite = m_Image200cSprite[8];
    }

    if (ApplicationController.eventInfo[Const.Event.SHIKAKE16] == Const.EventInfo.OFF) {
      m_Image200dObj.SetActive(true);
    } else {
      m_Image200dObj.SetActive(false);
    }

  }

  public void OnZoomBookButton()
  {
    GameObject.FindWithTag("UIController").SendMessage("DispZoomBookBoard");
  }

}
