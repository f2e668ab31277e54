/*
 * Shows and maintains the six-slot item bar. The shared ApplicationController.itemTBL holds an
 * item number for each slot, or NO_ITEM_TBL when the slot is empty. ApplicationController.itemInfo
 * holds each item's state, indexed by item number. Gaining, placing and removing items update
 * these tables, redraw the slot images and write the slot to PlayerPrefs. Tapping a slot first
 * selects the item, and a second tap opens the zoom board through the UI controller. Handlers such
 * as GetItem and PutItem are private and have no caller in this class; Unity's SendMessage can
 * invoke private methods by name.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemObj : MonoBehaviour
{
    /// <summary>
    /// Slot images are indexed by itemTBL position in every loop, so each array needs at least
    /// itemTBL.Length entries.
    /// </summary>
    public Image[] m_ItemImage = new Image[6];
    public Image[] m_FrameImage = new Image[6];

    /// <summary>
    /// The orange tint marks the selected slot's frame; noSelectColor restores opaque white.
    /// </summary>
    Color32 selectColor = new Color32(255, 132, 0, 255);
    Color32 noSelectColor = new Color32(255, 255, 255, 255);

	private void OnEnable()
    {
        // Rebuilds every slot from the shared table on each enable. Empty slots get a fully
        // transparent image (alpha 0) rather than being deactivated, so the layout keeps its
        // positions.
        for (int i = 0; i < ApplicationController.itemTBL.Length; i++)
        {
            if (ApplicationController.itemTBL[i] == ApplicationController.NO_ITEM_TBL)
            {
                m_ItemImage[i].color = new Color32(255, 255, 255, 0);
            }
            else
            {
                Sprite itemSprite = GetItemImage(ApplicationController.itemTBL[i]);
                m_ItemImage[i].color = new Color32(255, 255, 255, 255);
                m_ItemImage[i].sprite = itemSprite;
            }
        }
	}

    /// <summary>
    /// Stores the item in the first free slot, then asks the UI controller to show the zoom board
    /// as a newly gained item. The board is requested even when the bar is full and nothing was
    /// stored.
    /// </summary>
    private void GetItem(int _itemNo)
    {
        GetItemProc(_itemNo);

        ZoomItemInfo zoomItemInfo = new ZoomItemInfo(_itemNo, Const.ZoomItemType.GET_ITEM);

        GameObject.FindWithTag("UIController").SendMessage("DispZoomItemBoard", zoomItemInfo);
    }

    private void GetItemProc(int _itemNo)
    {
        // 99 is a sentinel that no slot index reaches; if it survives the loop, every slot was
        // taken. Example: with itemTBL = {4, empty, 7, ...}, slot 1 gets the item and tblNo
        // becomes 1.
        int tblNo = 99;

        for (int i = 0; i < ApplicationController.itemTBL.Length; i++)
        {
            if (ApplicationController.itemTBL[i] == ApplicationController.NO_ITEM_TBL)
            {
                ApplicationController.itemTBL[i] = _itemNo;
                tblNo = i;
                break;
            }
        }

        if (tblNo == 99)
        {
            Debug.Log("*** ERROR -> ITEM OVER ***");
            return;
        }

        SetItemField(tblNo);
    }

    private void SetItemField(int _TBLNo)
    {
        Sprite itemSprite = GetItemImage(ApplicationController.itemTBL[_TBLNo]);
        m_ItemImage[_TBLNo].color = new Color32(255, 255, 255, 255);
        m_ItemImage[_TBLNo].sprite = itemSprite;
        SaveItemField(_TBLNo);
    }

    private void SaveItemField(int _TBLNo)
    {
        string itemKey;
        
        // Maps slots 0 to 4 to keys Item1 to Item5; any other index, including 5, uses Item6. The
        // stored value is the item number, or NO_ITEM_TBL after a delete.
        switch (_TBLNo)
        {
            case 0:
                itemKey = Const.PlayerPrefsKey.Item1;
                break;
            case 1:
                itemKey = Const.PlayerPrefsKey.Item2;
                break;
            case 2:
                itemKey = Const.PlayerPrefsKey.Item3;
                break;
            case 3:
                itemKey = Const.PlayerPrefsKey.Item4;
                break;
            case 4:
                itemKey = Const.PlayerPrefsKey.Item5;
                break;
            default:
                itemKey = Const.PlayerPrefsKey.Item6;
                break;
        }
            
        PlayerPrefs.SetInt(itemKey, ApplicationController.itemTBL[_TBLNo]);
        PlayerPrefs.Save();
    }

    private void GetItemSakuraParts(int _itemNo)
    {
        GetItemSakuraPartsProc();

        ZoomItemInfo zoomItemInfo = new ZoomItemInfo(_itemNo, Const.ZoomItemType.GET_ITEM);

        GameObject.FindWithTag("UIController").SendMessage("DispZoomItemBoard", zoomItemInfo);
    }

    private void GetItemSakuraPartsProc()
    {
        // The count is changed before any redraw because GetItemImage picks the sprite from it.
        ApplicationController.itemSakuraPartsCount ++;
        PlayerPrefs.SetInt(Const.PlayerPrefsKey.ItemSakuraPartsCount, ApplicationController.itemSakuraPartsCount);
        PlayerPrefs.Save();
        
        // Only the first part takes a slot. Later parts reuse that slot and just redraw it; for
        // example, going from one part to two switches it to the SAKURA_PARTS_2KO sprite.
        if (ApplicationController.itemSakuraPartsCount == 1)
        {
            GetItemProc(Const.Item.SAKURA_PARTS);
        }
        else
        {
            UpdateItemSakuraPartsField();
        }
    }

    /// <summary>
    /// Redraws and re-saves the first slot holding SAKURA_PARTS; does nothing if no slot holds it.
    /// </summary>
    private void UpdateItemSakuraPartsField()
    {
        for (int i = 0; i < ApplicationController.itemTBL.Length; i++)
        {
            if (ApplicationController.itemTBL[i] == Const.Item.SAKURA_PARTS)
            {
                SetItemField(i);
                break;
            }
        }
    }

    private void GetAgainItem(int _itemNo)
    {
        GetItemProc(_itemNo);
    }

    /// <summary>
    /// Only clears the selection frames; the item stays in its slot and itemInfo is left unchanged.
    /// </summary>
    private void UseItem(int _itemNo)
    {
        ClearFrameImage();
    }

    private void PutItem(int _itemNo)
    {
        // Parts are consumed one at a time, and the slot empties only when the count reaches 0.
        // Otherwise the item stays selected, its state is saved through the game controller and
        // the slot is redrawn; for example, going from 2 to 1 returns it to the normal sprite.
        if (_itemNo == Const.Item.SAKURA_PARTS)
        {
            ApplicationController.itemSakuraPartsCount --;
            PlayerPrefs.SetInt(Const.PlayerPrefsKey.ItemSakuraPartsCount, ApplicationController.itemSakuraPartsCount);
            PlayerPrefs.Save();

            if (ApplicationController.itemSakuraPartsCount == 0)
            {
                DeleteItem(_itemNo);
            }
            else
            {
                ApplicationController.itemInfo[_itemNo] = Const.ItemInfo.SELECT_ITEM;
                GameObject.FindWithTag("GameController").SendMessage("SaveItemInfo");
                UpdateItemSakuraPartsField();
            }
        }
        else
        {
            DeleteItem(_itemNo);
        }
    }

    /// <summary>
    /// Clears all frames, then empties only the first slot holding the item, persists that slot and
    /// hides its image. If no slot holds the item, only the frames change.
    /// </summary>
    private void DeleteItem(int _itemNo)
    {
        ClearFrameImage();

        for (int i = 0; i < ApplicationController.itemTBL.Length; i++)
        {
            if (ApplicationController.itemTBL[i] == _itemNo)
            {
                ApplicationController.itemTBL[i] = ApplicationController.NO_ITEM_TBL;                
                SaveItemField(i);
                m_ItemImage[i].color = new Color32(255, 255, 255, 0);
                break;
            }
        }
    }

    public void OnItemButton1()
    {
        ItemButtonProc(0);
    }

    private void ItemButtonProc(int _buttonNo)
    {
        // Taps on empty slots are ignored, with no sound.
        if (ApplicationController.itemTBL[_buttonNo] == ApplicationController.NO_ITEM_TBL)
        {
            return;
        }

        GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");

        // First tap on an unselected item. At most one item may be selected, so any other
        // SELECT_ITEM is demoted to GET_ITEM before this slot's frame is tinted and its item is
        // marked selected.
        if (ApplicationController.itemInfo[ApplicationController.itemTBL[_buttonNo]] == Const.ItemInfo.GET_ITEM)
        {
            ClearFrameImage();

            for (int i = 0; i < ApplicationController.itemTBL.Length; i++)
            {
                if (ApplicationController.itemTBL[i] == ApplicationController.NO_ITEM_TBL)
                {
                    continue;
                }

                if (ApplicationController.itemInfo[ApplicationController.itemTBL[i]] == Const.ItemInfo.SELECT_ITEM)
                {
                    ApplicationController.itemInfo[ApplicationController.itemTBL[i]] = Const.ItemInfo.GET_ITEM;
                }
            }

            m_FrameImage[_buttonNo].color = selectColor;
            ApplicationController.itemInfo[ApplicationController.itemTBL[_buttonNo]] = Const.ItemInfo.SELECT_ITEM;
            GameObject.FindWithTag("GameController").SendMessage("SaveItemInfo");
        }
        else if (ApplicationController.itemInfo[ApplicationController.itemTBL[_buttonNo]] == Const.ItemInfo.SELECT_ITEM)
        {
            // Second tap on the selected item. Any item left in ZOOM_ITEM is reset to GET_ITEM,
            // then the zoom board opens for this item in ZOOM_ITEM mode while it stays selected.
            // Items in any other state only play the tap sound.
            for (int i = 0; i < ApplicationController.itemTBL.Length; i++)
            {
                if (ApplicationController.itemTBL[i] == ApplicationController.NO_ITEM_TBL)
                {
                    continue;
                }
                
                if (ApplicationController.itemInfo[ApplicationController.itemTBL[i]] == Const.ItemInfo.ZOOM_ITEM)
                {
                    ApplicationController.itemInfo[ApplicationController.itemTBL[i]] = Const.ItemInfo.GET_ITEM;
                    GameObject.FindWithTag("GameController").SendMessage("SaveItemInfo");
                }
            }

            ZoomItemInfo zoomItemInfo = new ZoomItemInfo(ApplicationController.itemTBL[_buttonNo], Const.ZoomItemType.ZOOM_ITEM);
            GameObject.FindWithTag("UIController").SendMessage("DispZoomItemBoard", zoomItemInfo);
        }
    }

    private void ClearFrameImage()
    {
        for (int i = 0; i < m_FrameImage.Length; i++)
        {
            m_FrameImage[i].color = noSelectColor;
        }
    }

    public void OnItemButton2()
    {
        ItemButtonProc(1);
    }

    public void OnItemButton3()
    {
        ItemButtonProc(2);
    }

    public void OnItemButton4()
    {
        ItemButtonProc(3);
    }

    public void OnItemButton5()
    {
        ItemButtonProc(4);
    }

    public void OnItemButton6()
    {
        ItemButtonProc(5);
    }

    /// <summary>
    /// Looks up the GameplayController on every call. For SAKURA_PARTS the sprite depends on the
    /// shared count: exactly 2 uses SAKURA_PARTS_2KO, and any other count uses the normal sprite.
    /// </summary>
    private Sprite GetItemImage(int _itemNo)
    {
        GameplayController gameplayController = GameObject.FindWithTag("GameController").GetComponent<GameplayController>();
        Sprite itemSprite;
        
        if (_itemNo == Const.Item.SAKURA_PARTS)
        {
            if (ApplicationController.itemSakuraPartsCount == 2)
            {
                itemSprite = gameplayController.GetItemImage(Const.Item.SAKURA_PARTS_2KO);
            }
            else
            {
                itemSprite = gameplayController.GetItemImage(_itemNo);
            }
        }
        else
        {
            itemSprite = gameplayController.GetItemImage(_itemNo);
        }

        return itemSprite;
    }
}
