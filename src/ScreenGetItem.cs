using UnityEngine;
using UnityEngine.UI;

public class ScreenGetItem : MonoBehaviour {

    public int m_ItemNo;
    public RawImage m_ScreenImage;
    public string m_BeforeImage;
    public string m_AfterImage;

    void Start () {
        if (ApplicationController.itemInfo[m_ItemNo] == Const.ItemInfo.NO_ITEM) {
            Texture2D theTexture = Resources.Load(m_BeforeImage) as Texture2D;
            m_ScreenImage.texture = theTexture;
        } else {
            Texture2D theTexture = Resources.Load(m_AfterImage) as Texture2D;
            m_ScreenImage.texture = theTexture;
        }
    }

    public void OnGetItemButton() {

        if (ApplicationController.itemInfo[m_ItemNo] == Const.ItemInfo.NO_ITEM) {
            GameObject.FindWithTag("GameController").SendMessage("GetItem", m_ItemNo);
            Texture2D theTexture = Resources.Load(m_AfterImage) as Texture2D;
            m_ScreenImage.texture = theTexture;
        }
    }
}
