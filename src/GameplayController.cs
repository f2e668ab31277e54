/*
 * Drives the main play screen. It slides one container holding four wall panels sideways to show
 * the wall numbered in ApplicationController.panelWallNo. It keeps item states in the shared
 * ApplicationController.itemInfo array, and writes that array, as well as the event and hint
 * arrays, to PlayerPrefs. It also runs an AudioSource with a timer that resends a message every 90
 * seconds. Most work outside this class goes through SendMessage to objects looked up by tag at
 * call time, so a missing tag leaves FindWithTag returning null.
 */
using UnityEngine;
using DG.Tweening;

public class GameplayController : MonoBehaviour {
	public	GameObject		m_PanelWallsObj;
	public	GameObject		m_ItemObj;
	public	AudioSource		m_AudioSource;
	public	Sprite[]		m_ItemSprite = new Sprite[20];

	private	int		wallNo;
	private	const	int		WALL_START = 1;
	private	const	int		WALL_END = 4;

	/// <summary>
	/// While true, Update counts m_Timer up and sends PlayFurinSound each time it reaches 90
	/// seconds; PlayMusic, StartFurinSound and StopMusic switch it.
	/// </summary>
	private	bool			m_OnFurin;
	private	float			m_Timer;

	private void Update()
	{
		if (m_OnFurin)
		{
			m_Timer += Time.deltaTime;
			// The timer is set back to 0, not reduced by 90, so any overshoot past 90 is dropped
			// and the next message comes a full 90 seconds later.
			if (m_Timer >= 90)
			{
				GameObject.FindWithTag("AudioMixerController").SendMessage("PlayFurinSound");
				m_Timer = 0;
			}
		}
	}

	private void GameStart()
	{
		GameObject.FindWithTag("PanelWall1").SendMessage("GameStartInitProc");
		GameObject.FindWithTag("PanelWall2").SendMessage("GameStartInitProc");
		GameObject.FindWithTag("PanelWall3").SendMessage("GameStartInitProc");
		GameObject.FindWithTag("PanelWall4").SendMessage("GameStartInitProc");

		DispScene();

		// Items left in SELECT_ITEM or ZOOM_ITEM state go back to GET_ITEM before saving, so a new
		// session starts with no item selected or zoomed.
		for (int i=0; i<ApplicationController.itemInfo.Length; i++)
		{
			if (ApplicationController.itemInfo[i] == Const.ItemInfo.SELECT_ITEM || ApplicationController.itemInfo[i] == Const.ItemInfo.ZOOM_ITEM)
			{
				ApplicationController.itemInfo[i] = Const.ItemInfo.GET_ITEM;
			}
		}
		SaveItemInfo ();
		ClearItemFrame ();

		PlayMusic ();

		GameObject.FindWithTag ("EffectController").SendMessage ("DispHanabi");
		// Walls 1 and 2 get FrameInHanabiCamera again here, after DispHanabi has been sent; walls
		// 3 and 4 get none.
		if (ApplicationController.panelWallNo == 1)
		{
			GameObject.FindWithTag ("EffectController").SendMessage ("FrameInHanabiCamera100");
		}
		else if (ApplicationController.panelWallNo == 2)
		{
			GameObject.FindWithTag ("EffectController").SendMessage ("FrameInHanabiCamera200");
		}
	}


	private void PlayMusic()
	{
		// Playback and the furin timer are set up only when the source is idle, so repeated calls
		// do not restart the track. With the HURIN item in DELETE_ITEM state the timer starts at
		// 60, so the first furin message comes 30 seconds later.
		if (m_AudioSource.isPlaying == false)
		{
			m_AudioSource.Play ();

			if (ApplicationController.itemInfo [Const.Item.HURIN] == Const.ItemInfo.DELETE_ITEM)
			{
				m_Timer = 60;
				m_OnFurin = true;
			}
		}
	}

	private void StopMusic()
	{
		// m_OnFurin is cleared only when the source was playing; if it was already stopped, a
		// running furin timer keeps going.
		if (m_AudioSource.isPlaying == true)
		{
			m_AudioSource.Stop ();
			m_OnFurin = false;
		}
	}

	private void StartFurinSound()
	{
		// Starting at 90 makes the next Update send the furin message at once, then every 90
		// seconds after that.
		m_Timer = 90;
		m_OnFurin = true;
	}


	private	void LeftButtonProc()
	{
		// Wraps 1 to 4: from wall 1 the decrement gives 0, which is below WALL_START, so the wall
		// becomes 4 and DispScene moves the panels to x = -3000.
		ApplicationController.panelWallNo--;
		if (ApplicationController.panelWallNo < WALL_START)
		{
			ApplicationController.panelWallNo = WALL_END;
		}
		DispScene();
	}

	private	void RightButtonProc()
	{
		ApplicationController.panelWallNo++;
		if (ApplicationController.panelWallNo > WALL_END)
		{
			ApplicationController.panelWallNo = WALL_START;
		}
		DispScene();
	}


    public Sprite GetItemImage(int _itemNo)
    {
        // No bounds check: a number outside m_ItemSprite throws IndexOutOfRangeException.
        return m_ItemSprite[_itemNo];
    }

    private void GetItem(int _itemNo)
	{
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayGetItemSound");

		// Either sakura piece also marks the combined SAKURA_PARTS entry as obtained, and the item
		// object gets GetItemSakuraParts instead of GetItem.
		if (_itemNo == Const.Item.SAKURA_PARTS1 || _itemNo == Const.Item.SAKURA_PARTS2)
		{
			ApplicationController.itemInfo [Const.Item.SAKURA_PARTS] = Const.ItemInfo.GET_ITEM;
			ApplicationController.itemInfo [_itemNo] = Const.ItemInfo.GET_ITEM;
			SaveItemInfo ();
			m_ItemObj.SendMessage ("GetItemSakuraParts",_itemNo);
		}
		else
		{
			ApplicationController.itemInfo [_itemNo] = Const.ItemInfo.GET_ITEM;
			SaveItemInfo ();
			m_ItemObj.SendMessage ("GetItem", _itemNo);
		}
    }

	private void GetAgainItem(int _itemNo)
	{
		ApplicationController.itemInfo [_itemNo] = Const.ItemInfo.GET_ITEM;
		SaveItemInfo ();
		m_ItemObj.SendMessage ("GetAgainItem", _itemNo);
	}

    private void ChangeItemImage(int _TBLNo)
	{
		m_ItemObj.SendMessage ("SetItemField", _TBLNo);
    }

	private void ClearItemFrame()
	{
		m_ItemObj.SendMessage("ClearFrameImage");
	}

	private void UseItem(int _itemNo)
	{
		ApplicationController.itemInfo[_itemNo] = Const.ItemInfo.GET_ITEM;
		SaveItemInfo ();
		m_ItemObj.SendMessage ("UseItem", _itemNo);
    }

	private void PutItem(int _itemNo)
	{
		ApplicationController.itemInfo[_itemNo] = Const.ItemInfo.PUT_ITEM;
		SaveItemInfo ();
		m_ItemObj.SendMessage ("PutItem", _itemNo);
	}

	private void DeleteItem(int _itemNo)
	{
		ApplicationController.itemInfo[_itemNo] = Const.ItemInfo.DELETE_ITEM;
		SaveItemInfo ();
		m_ItemObj.SendMessage ("DeleteItem", _itemNo);
	}


    /// <summary>
    /// Each entry's ToString is appended with no separator, so entries 0, 1, 1 become "011".
    /// Reading index 0 first means an empty array throws. PlayerPrefs.Save flushes the value
    /// immediately.
    /// </summary>
    void SaveEventInfo()
    {
        string	strEventInfo = ApplicationController.eventInfo[0].ToString();
        for (int i = 1; i < ApplicationController.eventInfo.Length; i++)
        {
            strEventInfo += ApplicationController.eventInfo[i].ToString();
        }
        PlayerPrefs.SetString(Const.PlayerPrefsKey.EventInfo, strEventInfo);
        PlayerPrefs.Save();
    }

	/// <summary>
	/// Same encoding as SaveEventInfo, stored under the HintInfo key.
	/// </summary>
	void SaveHintInfo()
	{
		string	strHintInfo = ApplicationController.hintInfo[0].ToString();
		for (int i = 1; i < ApplicationController.hintInfo.Length; i++)
		{
			strHintInfo += ApplicationController.hintInfo[i].ToString();
		}
		PlayerPrefs.SetString(Const.PlayerPrefsKey.HintInfo, strHintInfo);
		PlayerPrefs.Save();
	}

	/// <summary>
	/// Same encoding as SaveEventInfo, stored under the ItemInfo key; every item method above calls
	/// this after changing itemInfo.
	/// </summary>
	void SaveItemInfo()
	{
		string	strItemInfo = ApplicationController.itemInfo[0].ToString();
		for (int i = 1; i < ApplicationController.itemInfo.Length; i++)
		{
			strItemInfo += ApplicationController.itemInfo[i].ToString();
		}
		PlayerPrefs.SetString(Const.PlayerPrefsKey.ItemInfo, strItemInfo);
		PlayerPrefs.Save();
	}

	/// <summary>
	/// FrameOutHanabiCamera is sent for every wall, but only walls 1 and 2 send a matching FrameIn.
	/// Walls sit 1000 units apart, so wall n is shown at x = -(n-1)*1000 and nowScreenNo becomes
	/// n*100. A panelWallNo outside 1–4 matches no case and leaves both unchanged.
	/// </summary>
	private void DispScene()
	{
		GameObject.FindWithTag("EffectController").SendMessage ("FrameOutHanabiCamera");

		switch (ApplicationController.panelWallNo)
		{
		case 1:
			m_PanelWallsObj.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			ApplicationController.nowScreenNo = 100;
			GameObject.FindWithTag("EffectController").SendMessage("FrameInHanabiCamera100");
			break;
		case 2:
			m_PanelWallsObj.transform.localPosition = new Vector3 (-1000.0f, 0.0f, 0.0f);
			ApplicationController.nowScreenNo = 200;
			GameObject.FindWithTag("EffectController").SendMessage("FrameInHanabiCamera200");
			break;
		case 3:
			m_PanelWallsObj.transform.localPosition = new Vector3 (-2000.0f, 0.0f, 0.0f);
			ApplicationController.nowScreenNo = 300;
			break;
		case 4:
			m_PanelWallsObj.transform.localPosition = new Vector3 (-3000.0f, 0.0f, 0.0f);
			ApplicationController.nowScreenNo = 400;
			break;
		}
	}
}
