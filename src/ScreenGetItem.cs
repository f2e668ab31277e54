/*
 * Shows a pickup spot whose texture is loaded from Resources by path. The before image shows while
 * the item has never been taken, and the after image shows for any other item state. Tapping
 * grants the item and swaps the texture. Taps after that do nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScreenGetItem : MonoBehaviour {

    public int m_ItemNo;
    public RawImage m_ScreenImage;
    public string m_BeforeImage;
    public string m_AfterImage;

    void Start () {
        if (ApplicationController.itemInfo[m_ItemNo] == Const.ItemInfo.NO_ITEM) {
            // Resources.Load yields null for a missing path, and "as Texture2D" gives null for
            // other asset types, leaving the image blank.
            m_ScreenImage.texture = Resources.Load(m_BeforeImage) as Texture2D;
        } else {
            m_ScreenImage.texture = Resources.Load(m_AfterImage) as Texture2D;
        }
    }

    public void OnGetItemButton() {

        if (ApplicationController.itemInfo[m_ItemNo] == Const.ItemInfo.NO_ITEM) {
            GameObject.FindWithTag("GameController").SendMessage("GetItem", m_ItemNo);
            m_ScreenImage.texture = Resources.Load(m_AfterImage) as Texture2D;
        }
    }
}
